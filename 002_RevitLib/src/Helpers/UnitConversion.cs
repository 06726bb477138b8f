using System.Text.Json;
using Autodesk.Revit.DB;

namespace RevitLib.Helpers;

/// <summary>
/// Converts Revit's internal units (feet, square and cubic feet, radians) to the SI unit named.
/// </summary>
public static class UnitConversion
{
    public static double ToSI(this double value, ForgeTypeId unit) => UnitUtils.ConvertFromInternalUnits(value, unit);

    public static XYZ ToSI(this XYZ value, ForgeTypeId unit) => new(value.X.ToSI(unit), value.Y.ToSI(unit), value.Z.ToSI(unit));

    /// <summary>
    /// Writes the point as an object of x, y and z numbers, as it is given.
    /// </summary>
    public static void WriteXYZ(this Utf8JsonWriter writer, string propertyName, XYZ value)
    {
        writer.WriteStartObject(propertyName);
        writer.WriteNumber("x", value.X);
        writer.WriteNumber("y", value.Y);
        writer.WriteNumber("z", value.Z);
        writer.WriteEndObject();
    }
}
