using Autodesk.Revit.DB;
using RevitLib.Services.RoomsAndSpaces;
using Xunit;

namespace Tests.RevitLib.RoomsAndSpaces;

/// <summary>
/// CeilingNotchFiller closes small bites in a ceiling outline (up to 600 mm a side and 1 m²) so
/// the void above it is seeded as one fence; larger bites, bites another ceiling occupies and
/// openings inside the outline stay as drawn.
/// </summary>
public class CeilingNotchFillerTests
{
    private const double MmPerFoot = 304.8;

    internal static XYZ Mm(double x, double y) => new(x / MmPerFoot, y / MmPerFoot, 0);

    internal static CurveLoop Loop(params double[] xyMm)
    {
        var loop = new CurveLoop();
        int n = xyMm.Length / 2;
        for (int i = 0; i < n; i++)
        {
            int j = (i + 1) % n;
            loop.Append(Line.CreateBound(Mm(xyMm[2 * i], xyMm[2 * i + 1]), Mm(xyMm[2 * j], xyMm[2 * j + 1])));
        }
        return loop;
    }

    private static CurveLoop Square(double x0, double y0, double size) =>
        Loop(x0, y0, x0 + size, y0, x0 + size, y0 + size, x0, y0 + size);

    // Net plan area in m²: loops come back outer counter-clockwise and holes clockwise.
    private static double AreaM2(IEnumerable<CurveLoop> loops) => loops.Sum(loop =>
    {
        var pts = loop.Select(c => c.GetEndPoint(0)).ToList();
        double twice = 0;
        for (int i = 0; i < pts.Count; i++)
        {
            var (a, b) = (pts[i], pts[(i + 1) % pts.Count]);
            twice += a.X * b.Y - b.X * a.Y;
        }
        return twice / 2 * MmPerFoot * MmPerFoot / 1e6;
    });

    // A 3 m square ceiling with a size × size corner cut away (an L).
    private static CurveLoop CornerNotched(double size) =>
        Loop(0, 0, 3000, 0, 3000, 3000 - size, 3000 - size, 3000 - size, 3000 - size, 3000, 0, 3000);

    [Theory]
    [InlineData(300, true)]   // both sides within 600 mm: the missing square is filled
    [InlineData(800, false)]  // sides longer than 600 mm: the corner stays
    public void FillClosesACornerNotchOnlyWithinTheSizeLimit(double size, bool filled)
    {
        var input = new[] { CornerNotched(size) };

        var result = CeilingNotchFiller.Fill(input, [], "ceiling");

        if (filled)
        {
            Assert.Single(result);
            Assert.Equal(9.0, AreaM2(result), 3);
        }
        else
        {
            Assert.Same(input, result);
        }
    }

    [Theory]
    [InlineData(1000, true)]   // 400 × 1000 mm slot, 0.4 m²: filled as an edge pocket
    [InlineData(2800, false)]  // 400 × 2800 mm slot, 1.12 m²: over the area limit, stays
    public void FillClosesANarrowEdgeSlotOnlyWithinTheAreaLimit(double depth, bool filled)
    {
        // A 6 m × 3 m ceiling with a 400 mm wide slot cut up from the middle of its bottom edge;
        // the slot's inner corners are too deep for the corner rule.
        var input = new[] { Loop(0, 0, 2800, 0, 2800, depth, 3200, depth, 3200, 0, 6000, 0, 6000, 3000, 0, 3000) };

        var result = CeilingNotchFiller.Fill(input, [], "ceiling");

        if (filled)
            Assert.Equal(18.0, AreaM2(result), 3);
        else
            Assert.Same(input, result);
    }

    [Fact]
    public void FillLeavesANotchThatAnotherCeilingOccupies()
    {
        var input = new[] { CornerNotched(300) };
        var neighbour = new[] { Square(2700, 2700, 300) };

        Assert.Same(input, CeilingNotchFiller.Fill(input, neighbour, "ceiling"));
    }

    [Fact]
    public void FillKeepsAnOpeningInsideTheOutlineWhileFillingANotch()
    {
        // Outline with a 300 mm corner notch and a 300 mm square opening in its middle.
        var input = new[] { CornerNotched(300), Loop(1350, 1350, 1350, 1650, 1650, 1650, 1650, 1350) };

        var result = CeilingNotchFiller.Fill(input, [], "ceiling");

        Assert.Equal(2, result.Count);
        Assert.Equal(9.0 - 0.09, AreaM2(result), 3);
    }
}
