/*
 * Holds a read-only map from keys to typed property values, built from key/object pairs. Each raw
 * value is wrapped by its runtime type, and missing keys read as null instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Contracts.Shared;

public sealed record Properties
{
    public IReadOnlyDictionary<string, PropertyValue> Values { get; }

    private Properties(IReadOnlyDictionary<string, PropertyValue> values) => Values = values;

    /// <summary>
    /// ToDictionary throws on duplicate keys, so each key may appear only once.
    /// </summary>
    public Properties(params (string key, object value)[] items) =>
        Values = items.ToDictionary(x => x.key, x => ToPropertyValue(x.value));

    /// <summary>
    /// Null matches no type pattern and becomes an empty StringValue; any other unlisted type is
    /// stored via ToString.
    /// </summary>
    private static PropertyValue ToPropertyValue(object value) =>
        value switch
        {
            string s => new StringValue(s),
            double d => new DoubleValue(d),
            int i => new IntValue(i),
            bool b => new BoolValue(b),
            Vector3 v => new Vector3Value(v),
            _ => new StringValue(value?.ToString() ?? string.Empty)
        };

    /// <summary>
    /// Returns null for a missing key rather than throwing.
    /// </summary>
    public PropertyValue? this[string key] =>
        Values.TryGetValue(key, out var value)
            ? value
            : null;

    public static Properties Empty { get; } = new(new Dictionary<string, PropertyValue>());
}
