using Autodesk.Revit.DB;
using RevitLib.Services.RoomsAndSpaces;
using Xunit;

namespace Tests.RevitLib.RoomsAndSpaces;

public class RoomsAndSpacesFunctionsTests
{
    // The cheap pre-test before IsPointInSpace when grid sampling checks a probe against the
    // spaces it already made: plan only, edges inclusive.
    [Theory]
    [InlineData(5, 5, 50, true)]    // far above the box: height is not looked at
    [InlineData(10, 0, 0, true)]    // on the box's corner
    [InlineData(10.01, 5, 0, false)]
    [InlineData(5, -0.01, 0, false)]
    public void IsPointInBoxXYTestsPlanPositionOnly(double x, double y, double z, bool inside)
    {
        var box = new BoundingBoxXYZ { Min = new XYZ(0, 0, 0), Max = new XYZ(10, 10, 1) };

        Assert.Equal(inside, RoomsAndSpacesFunctions.IsPointInBoxXY(new XYZ(x, y, z), box));
    }
}

public class FindAnchorLevelForVoidTests
{
    // Levels at 0, 10, 20 and 30 ft; those at 0 and 20 ft have a floor. A void is anchored to the
    // highest floorless level at or below its top face (0.1 ft tolerance), else the lowest above it.
    [Theory]
    [InlineData(25, 10)]
    [InlineData(9.95, 10)]
    [InlineData(5, 10)]
    [InlineData(35, 30)]
    public void PicksTheHighestFloorlessLevelBelowElseTheLowestAbove(double topFaceZ, double expected)
    {
        var document = new Document(new Autodesk.Revit.ApplicationServices.Application("2026"), "Levels");
        var levels = new[] { 0.0, 10, 20, 30 }.Select(e => Level.Create(document, e)).ToList();

        var anchor = RoomsAndSpacesFunctions.FindAnchorLevelForVoid(levels, topFaceZ, l => l.Elevation % 20 == 0);

        Assert.Equal(expected, anchor!.Elevation);
        Assert.Null(RoomsAndSpacesFunctions.FindAnchorLevelForVoid(levels, topFaceZ, _ => true));
    }
}
