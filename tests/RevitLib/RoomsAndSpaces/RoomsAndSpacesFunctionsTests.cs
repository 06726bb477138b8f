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
