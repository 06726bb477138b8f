using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// The kind of element a void seed intent was taken from.
/// </summary>
public enum VoidSeedSource
{
    Room,
    Space
}

/// <summary>
/// The plan outline of an occupied room or space and what caps it, kept so that the void above it
/// can be seeded later. Loops are XY rings in internal units (feet), without the closing vertex.
/// </summary>
public sealed class VoidSeedIntent
{
    public VoidSeedSource SourceCategory { get; init; }
    public long SourceId { get; init; }
    public List<List<double[]>> Loops { get; init; } = [];
    public double BaseZ { get; init; }
    public double CapZ { get; init; }
    public long CappedByElementId { get; init; }
    public long PhaseId { get; init; }
    public string ProducedByRun { get; init; } = "";

    /// <summary>
    /// The rings as closed curve loops at elevation z; repeated vertices add no edge.
    /// </summary>
    public IReadOnlyList<CurveLoop> ToCurveLoops(double z)
    {
        var loops = new List<CurveLoop>();
        foreach (var ring in Loops)
        {
            var loop = new CurveLoop();
            for (int i = 0; i < ring.Count; i++)
            {
                var a = new XYZ(ring[i][0], ring[i][1], z);
                var b = new XYZ(ring[(i + 1) % ring.Count][0], ring[(i + 1) % ring.Count][1], z);
                if (!a.IsAlmostEqualTo(b)) loop.Append(Line.CreateBound(a, b));
            }
            loops.Add(loop);
        }
        return loops;
    }
}

/// <summary>
/// Void seed intents kept with an open document, so that later runs can seed from them. They live
/// as long as the document object does and are not written into the project file.
/// </summary>
public static class VoidSeedIntentStore
{
    private static readonly ConditionalWeakTable<Document, List<VoidSeedIntent>> Stored = new();

    public static IReadOnlyList<VoidSeedIntent> Read(Document doc) =>
        Stored.TryGetValue(doc, out var intents) ? [.. intents] : [];

    public static void Write(Document doc, List<VoidSeedIntent> intents) => Stored.AddOrUpdate(doc, [.. intents]);

    public static void Clear(Document doc) => Stored.Remove(doc);
}
