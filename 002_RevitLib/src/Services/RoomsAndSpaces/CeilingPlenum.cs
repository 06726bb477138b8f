using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// The plenum above a ceiling's bottom face — the column of model that sits between
/// the ceiling and the structure it hangs from. It spans from <see cref="MinTopZ"/>
/// up to <see cref="CapZ"/> when a cap was found, and carries the probe points it was
/// read from, the probes judged outliers, the elements found above, and how many probes
/// were rejected because they lay inside a wall.
/// </summary>
public sealed record CeilingPlenum(
    ElementId CeilingId,
    IReadOnlyList<PlenumProbe> Probes,
    double MinTopZ,
    double MaxTopZ,
    double? CapZ,
    CapConfidence Confidence,
    IReadOnlyList<PlenumProbe> OutlierProbes,
    IReadOnlyList<ElementId> UpperElementIds,
    int ProbesRejectedInWall)
{
    /// <summary>A ceiling with no known face gets no plenum at all — not a fabricated one.</summary>
    public static CeilingPlenum NoProbes(ElementId id) =>
        new(id, Array.Empty<PlenumProbe>(), 0, 0, null,
            CapConfidence.Unverified, Array.Empty<PlenumProbe>(), Array.Empty<ElementId>(), 0);

    /// <summary>
    /// Every resolved point lay inside a modelled wall. No probes are kept and no cap
    /// is guessed; only the number of rejected probes is recorded.
    /// </summary>
    public static CeilingPlenum AllProbesInWalls(ElementId id, int rejected) =>
        new(id, Array.Empty<PlenumProbe>(), 0, 0, null,
            CapConfidence.Unverified, Array.Empty<PlenumProbe>(), Array.Empty<ElementId>(), rejected);

    /// <summary>
    /// Probes existed but nothing solid sat above any of them, so the answer is
    /// <c>CapZ = null</c>.
    /// </summary>
    public static CeilingPlenum NoStructureAbove(ElementId id,
        IReadOnlyList<PlenumProbe> probes, int rejected) =>
        new(id, probes, probes.Min(p => p.Point.Z), probes.Max(p => p.Point.Z), null,
            CapConfidence.Unverified, Array.Empty<PlenumProbe>(), Array.Empty<ElementId>(),
            rejected);

    /// <summary>
    /// The centroid of the probe points, snapped to whichever probe lies nearest that
    /// centroid, or null when there are no probes.
    ///
    /// The snap keeps the seed on a proven probe even where the centroid of an
    /// L-shaped or T-shaped ceiling falls outside its face.
    /// </summary>
    public XYZ? SeedPoint
    {
        get
        {
            // An empty list would make the centroid divide by zero and First throw, so no probes
            // yields no seed rather than an error.
            if (Probes.Count == 0) return null;
            var pts = Probes.Select(p => p.Point).ToList();
            // The centroid is the plain mean of all probe points, Z included; for probes at
            // (0,0,3) and (4,0,5) it is (2,0,4).
            var centroid = pts.Aggregate(XYZ.Zero, (a, q) => a + q) / pts.Count;
            // The nearest probe is returned instead of the centroid itself, so the seed always
            // lies on a probe; on equal distances the first in probe order wins, since OrderBy
            // keeps ties in their original order.
            return pts.OrderBy(q => q.DistanceTo(centroid)).First();
        }
    }
}
