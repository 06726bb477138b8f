/*
 * Holds a property value as one of five typed records under a shared base, read back through typed
 * accessors that yield null on a type mismatch.
 */
#pragma warning disable IDE1006 // Naming inconsistency
namespace Contracts.Shared;

#pragma warning restore IDE1006 // Naming inconsistency
/// <summary>
/// Each accessor only unwraps its own subtype and never converts: an IntValue of 3 gives AsInt() 3
/// but AsDouble() null.
/// </summary>
public abstract record PropertyValue
{
    public string? AsString() => (this as StringValue)?.Value;
    public double? AsDouble() => (this as DoubleValue)?.Value;
    public int? AsInt() => (this as IntValue)?.Value;
    public bool? AsBool() => (this as BoolValue)?.Value;
    public Vector3? AsVector3() => (this as Vector3Value)?.Value;
}

public sealed record StringValue(string Value) : PropertyValue
{
    /// <summary>
    /// Lets a raw string be passed where a StringValue is expected, as each sibling's operator does
    /// for its type.
    /// </summary>
    public static implicit operator StringValue(string value) => new StringValue(value);
}

public sealed record DoubleValue(double Value) : PropertyValue
{
    public static implicit operator DoubleValue(double value) => new DoubleValue(value);
}

public sealed record IntValue(int Value) : PropertyValue
{
    public static implicit operator IntValue(int value) => new IntValue(value);
}

public sealed record BoolValue(bool Value) : PropertyValue
{
    public static implicit operator BoolValue(bool value) => new BoolValue(value);
}

public sealed record Vector3Value(Vector3 Value) : PropertyValue
{
    public static implicit operator Vector3Value(Vector3 value) => new Vector3Value(value);
}
