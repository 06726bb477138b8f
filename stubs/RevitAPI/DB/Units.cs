// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): unit ids and conversions. Not Revit:
// internal units are feet, square and cubic feet, and radians; other quantities are kept in SI.
namespace Autodesk.Revit.DB;

public class ForgeTypeId
{
    // How many of this unit make one internal unit.
    internal ForgeTypeId(double perInternalUnit) => PerInternalUnit = perInternalUnit;

    internal double PerInternalUnit { get; }
}

public static class UnitTypeId
{
    public static ForgeTypeId Meters { get; } = new(0.3048);
    public static ForgeTypeId Millimeters { get; } = new(304.8);
    public static ForgeTypeId SquareMeters { get; } = new(0.3048 * 0.3048);
    public static ForgeTypeId SquareMillimeters { get; } = new(304.8 * 304.8);
    public static ForgeTypeId CubicMeters { get; } = new(0.3048 * 0.3048 * 0.3048);
    public static ForgeTypeId CubicMillimeters { get; } = new(304.8 * 304.8 * 304.8);
    public static ForgeTypeId Degrees { get; } = new(180 / Math.PI);
    public static ForgeTypeId WattsPerSquareMeterKelvin { get; } = new(1);
    public static ForgeTypeId SquareMeterKelvinsPerWatt { get; } = new(1);
    public static ForgeTypeId KilojoulesPerSquareMeterKelvin { get; } = new(1);
    public static ForgeTypeId JoulesPerKilogramDegreeCelsius { get; } = new(1);
    public static ForgeTypeId KilogramsPerCubicMeter { get; } = new(1);
    public static ForgeTypeId WattsPerMeterKelvin { get; } = new(1);
}

public static class ParameterTypeId
{
    public static ForgeTypeId CeilingThickness { get; } = new(1);
}

public static class UnitUtils
{
    public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / unitTypeId.PerInternalUnit;

    public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * unitTypeId.PerInternalUnit;
}
