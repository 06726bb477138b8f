using Autodesk.Revit.DB;
using RevitLib.Services.RoomsAndSpaces;
using Xunit;
using static RevitLib.Services.RoomsAndSpaces.SpaceDividerStamper;

namespace Tests.RevitLib.RoomsAndSpaces;

/// <summary>
/// BuildChains groups straight wall centrelines lying on one axis (within 10 mm) with half-widths
/// within 5 mm into chains, the snap targets for divider lines.
/// </summary>
public class SpaceDividerStamperTests
{
    private const double MmPerFoot = 304.8;

    private static SnapWall Wall(double x0, double y0, double x1, double y1, double halfWidthMm, double z = 0) =>
        new(Line.CreateBound(new XYZ(x0 / MmPerFoot, y0 / MmPerFoot, z), new XYZ(x1 / MmPerFoot, y1 / MmPerFoot, z)),
            halfWidthMm / MmPerFoot, z + 10);

    [Fact]
    public void BuildChainsJoinsCollinearWallsAcrossAGapWhateverTheirDirectionAndHeight()
    {
        // Two walls on y = 1 m: one drawn east, one drawn west on another storey, 1 m apart,
        // half-widths 100 and 102 mm.
        var chains = BuildChains([Wall(0, 1000, 2000, 1000, 100), Wall(5000, 1000, 3000, 1000, 102, z: 12)]);

        var chain = Assert.Single(chains);
        Assert.True(chain.Dir.IsAlmostEqualTo(new XYZ(1, 0, 0)));
        Assert.True(chain.Anchor.IsAlmostEqualTo(new XYZ(0, 1000 / MmPerFoot, 0)));
        Assert.Equal(100 / MmPerFoot, chain.HalfWidth, 9);
        Assert.Equal(0, chain.MinT, 9);
        Assert.Equal(5000 / MmPerFoot, chain.MaxT, 9);
    }

    [Theory]
    [InlineData(0, 0, 0, 2000, 100, 0, 5000, 0, 3000, 100, 1)]            // north and south on x = 0: one axis
    [InlineData(0, 0, 2000, 0, 100, 3000, 0, 5000, 0, 200, 2)]            // half-widths 100 and 200 mm
    [InlineData(0, 0, 2000, 0, 100, 3000, 50, 5000, 50, 100, 2)]          // axes 50 mm apart
    public void BuildChainsSplitsWallsByAxisAndHalfWidth(
        double ax0, double ay0, double ax1, double ay1, double aHalf,
        double bx0, double by0, double bx1, double by1, double bHalf, int expected)
    {
        var chains = BuildChains([Wall(ax0, ay0, ax1, ay1, aHalf), Wall(bx0, by0, bx1, by1, bHalf)]);

        Assert.Equal(expected, chains.Count);
    }

    [Fact]
    public void BuildChainsIgnoresCurvedAndSub10mmCentrelines()
    {
        var arc = Arc.Create(new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(5, 5, 0));
        var walls = new[] { new SnapWall(arc, 0.3, 10), Wall(0, 0, 5, 0, 100) };

        Assert.Empty(BuildChains(walls));
    }
}
