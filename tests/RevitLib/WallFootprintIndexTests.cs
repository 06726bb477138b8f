using Autodesk.Revit.DB;
using Xunit;

namespace Tests.RevitLib;

/// <summary>
/// A wall 1 ft wide along y = 0 from x = 0 to 10 ft and 10 ft high, and an arc wall from (20, 0)
/// through (25, 5) to (30, 0): a point is inside when within half the width plus 25 mm of a
/// centreline segment, square ends included, and within the wall's height.
/// </summary>
public class WallFootprintIndexTests
{
    private static readonly WallFootprintIndex Index = Build();

    private static WallFootprintIndex Build()
    {
        var document = TestDocuments.Empty();
        void Add(Curve? curve, double width) => document.Add(new Wall
        {
            Width = width,
            Location = curve is null ? null : new LocationCurve(curve),
            BoundingBox = new BoundingBoxXYZ { Min = new XYZ(-1, -1, 0), Max = new XYZ(31, 6, 10) },
        });
        Add(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)), 1);
        Add(Arc.Create(new XYZ(20, 0, 0), new XYZ(30, 0, 0), new XYZ(25, 5, 0)), 1);
        Add(Line.CreateBound(new XYZ(0, 3, 0), new XYZ(10, 3, 0)), 0);
        Add(null, 1);
        return new WallFootprintIndex(document, 2);
    }

    [Fact]
    public void WallsWithoutAWidthOrACurveAreLeftOut() => Assert.Equal(2, Index.WallCount);

    [Theory]
    [InlineData(5, 0, 5, true)]
    [InlineData(5, 0.55, 5, true)]      // 25 mm past the face counts
    [InlineData(5, 0.6, 5, false)]
    [InlineData(-0.55, -0.55, 5, true)] // the ends are square, in the cell below zero
    [InlineData(-0.6, 0, 5, false)]
    [InlineData(5, 0, 10.5, false)]     // above the wall
    [InlineData(5, 3, 5, false)]        // the wall without a width
    [InlineData(25, 5, 5, true)]        // on the arc
    [InlineData(25, 0, 5, false)]       // at its centre
    public void IsInsideWall(double x, double y, double z, bool inside) =>
        Assert.Equal(inside, Index.IsInsideWall(new XYZ(x, y, z)));
}
