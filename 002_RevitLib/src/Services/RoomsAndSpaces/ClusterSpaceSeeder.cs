using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Contracts.Revit;

namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// Visibility-driven seeding: seeds come from what the user sees from floor level (the
/// VoidVisibilityClustering result), and each cluster is filled from its probes.
/// </summary>
public class ClusterSpaceSeeder(Document doc, View3D view3D)
{
    private static readonly double MergeTolerance = RoomsAndSpacesFunctions.MmToInternal(50);

    // Elevation tolerance for reusing a level, and the band width of merged tiers. Internal feet.
    public static double LevelReuseTolerance { get; set; } = RoomsAndSpacesFunctions.MmToInternal(10);
    private static readonly double PlaneMatchTolerance = RoomsAndSpacesFunctions.MmToInternal(5);
    private static readonly double ComputationHeightAboveBaseOffset = RoomsAndSpacesFunctions.MmToInternal(100);

    /// <summary>How far above a single-plane cluster's top its level's computation plane sits.</summary>
    private static readonly double SinglePlaneComputationOffset = RoomsAndSpacesFunctions.MmToInternal(50);
    private static readonly double SharedCapTolerance = RoomsAndSpacesFunctions.MmToInternal(500);
    private static readonly double SharedEdgeSeparation = RoomsAndSpacesFunctions.MmToInternal(50);
    // How much projected overlap two perimeter edges need before their ceilings count as adjacent.
    private static readonly double MinSharedEdgeLength = RoomsAndSpacesFunctions.MmToInternal(200);
    private static readonly double Nudge = RoomsAndSpacesFunctions.MmToInternal(3);
    private static readonly double MinSpaceArea = RoomsAndSpacesFunctions.MmToInternal(500) * RoomsAndSpacesFunctions.MmToInternal(500);

    /// <summary>The void seed intents whose loops this run stamps as separators.</summary>
    public required IReadOnlyList<VoidSeedIntent> SeedIntents { get; init; }

    /// <summary>
    /// How a stepped cluster's levels are made. <see cref="CreateSpacesOptions.StrategyForSteppedVoids.PerCeiling"/>
    /// levels each height like a single plane; <see cref="CreateSpacesOptions.StrategyForSteppedVoids.MergedPlane"/>
    /// places the cluster's tiers together against its shared plane. User-chosen, per run.
    /// </summary>
    public CreateSpacesOptions.StrategyForSteppedVoids SteppedStrategy { get; set; } = CreateSpacesOptions.StrategyForSteppedVoids.MergedPlane;

    /// <summary>
    /// Off: a fenced component keeps only its own ceiling perimeters. On: those perimeters are
    /// filled against the notches of the other ceilings in the cluster.
    /// </summary>
    public bool FillCeilingNotches { get; set; } = true;

    /// <summary>
    /// Seeds plenum spaces for every clustered ceiling and returns the created space ids keyed by
    /// ceiling id. A space seeded for a multi-ceiling component is listed under each of its
    /// ceilings.
    /// </summary>
    public Dictionary<ElementId, List<ElementId>> SeedAll(
        IReadOnlyList<CeilingPlenum> plenums,
        VoidVisibilityClustering.ClusteringResult clustering,
        Phase phase)
    {
        var created = new Dictionary<ElementId, List<ElementId>>();
        // Every ceiling ends up with one outcome string. A later write for the same id overwrites
        // an earlier one.
        var outcomes = new Dictionary<ElementId, string>();
        // Kept as a field as well as passed down. ToDictionary throws on a duplicate CeilingId.
        _plenumsById = plenums.ToDictionary(p => p.CeilingId);

        foreach (var (id, reason) in clustering.Excluded)
        {
            outcomes[id] = reason;
        }

        var components = new List<SpaceComponent>();
        foreach (var cluster in clustering.Clusters)
        {
            components.AddRange(ComponentsOf(doc, cluster, _plenumsById, outcomes));
        }

        // Components with the Unknown strategy fall into neither list and are never placed, so
        // their ceilings end up "UNACCOUNTED".
        var singles = components.Where(c => c.Strategy == VoidStrategy.SinglePlane).ToList();
        var steppedMembers = components.Where(c => c.Strategy == VoidStrategy.SteppedHeights).ToList();

        // Per-height levelling treats stepped tiers like single planes; the merge strategy
        // places them per cluster further down.
        var allComponents = SteppedStrategy == CreateSpacesOptions.StrategyForSteppedVoids.PerCeiling
            ? singles.Concat(steppedMembers)
            : singles;

        // Space elements may only ever belong to one level, so components order into level groups.
        foreach (var group in allComponents.GroupBy(c => BucketKey(c.TopZ)).OrderBy(g => g.Key))
        {
            PlaceLevelGroup(group.ToList(), phase, created, outcomes);
        }

        if (SteppedStrategy == CreateSpacesOptions.StrategyForSteppedVoids.MergedPlane)
        {
            foreach (var cluster in steppedMembers.GroupBy(c => c.ClusterIndex))
            {
                // Merged clusters run after all level groups, so their probes see the spaces
                // already placed by single-plane components and count them as occupied.
                PlaceMergedCluster(cluster.ToList(), phase, created, outcomes);
            }
        }

        // Any plenum that received no outcome from exclusion or placement is marked here, so every
        // input ceiling carries one.
        foreach (var plenum in plenums.Where(p => !outcomes.ContainsKey(p.CeilingId)))
        {
            outcomes[plenum.CeilingId] = "UNACCOUNTED";
        }

        return created;
    }

    /// <summary>
    /// Buckets tops to the nearest multiple of MergeTolerance (50 mm). For example, tops at 2980 mm
    /// and 3010 mm round to 60 and 60 and share a level, while 3030 mm rounds to 61. Two tops only
    /// 1 mm apart can still straddle a rounding boundary and split.
    /// </summary>
    private static long BucketKey(double topZ) => (long)Math.Round(topZ / MergeTolerance);

    /// <summary>
    /// Places every component whose top falls in one level bucket on a single shared level.
    /// </summary>
    private void PlaceLevelGroup(List<SpaceComponent> members, Phase phase,
        Dictionary<ElementId, List<ElementId>> created, Dictionary<ElementId, string> outcomes)
    {
        // The level sits at the highest top in the group.
        var topZ = members.Max(c => c.TopZ);
        // The computation plane is the lowest candidate in the group. A single-plane member asks
        // for its own top plus 50 mm, and a stepped member asks for the group top plus 100 mm.
        // With tops at 2.8 m and 3.0 m, the level sits at 3.0 m and its plane at 2.85 m.
        var levelElevation = members.Min(c => c.Strategy == VoidStrategy.SinglePlane
            ? c.TopZ + SinglePlaneComputationOffset
            : topZ + ComputationHeightAboveBaseOffset);
        // The first argument is the level's elevation and the second is the absolute plane height,
        // not an offset.
        var level = GetOrCreateVoidLevel(topZ, levelElevation);
        if (level == null)
        {
            foreach (var m in members)
            {
                foreach (var id in m.CeilingIds)
                {
                    outcomes[id] = "no level";
                }
            }

            return;
        }

        // Seed-intent loops are matched against the group's caps and taken at the new level's
        // elevation, so their separators lie on that level.
        var rooms = MatchedRoomLoops(members, level.Elevation);
        var levelSeparators = members.SelectMany(m => m.FenceLoops).Concat(rooms).ToList();

        // Separators are stamped level-wide and deleted again if no space lands on this level.
        var stamped = levelSeparators.Count > 0
            ? SpaceDividerStamper.StampDedupedPerimeters(doc, level, phase, true, levelSeparators, null, false)
            : (IReadOnlyList<ElementId>)Array.Empty<ElementId>();

        var placedHere = 0;
        foreach (var m in members)
        {
            // Every member receives the same room loops as extra separators, so a loop may already
            // be filled by an earlier member, and then it is skipped as occupied.
            var result = PlaceComponent(m, level, phase, created, rooms);
            foreach (var id in m.CeilingIds)
            {
                outcomes[id] = result;
            }

            if (result == "placed")
            {
                placedHere++;
            }
        }

        // Separators are only removed when nothing at all was placed. One placement keeps the
        // whole stamped set.
        if (placedHere == 0 && stamped.Count > 0)
        {
            doc.Delete(stamped.ToList());
        }
    }

    /// <summary>
    /// Places a stepped cluster's tiers: tiers at or above the shared plane get their own bands,
    /// the lower tiers share one level at the shared plane.
    /// </summary>
    private void PlaceMergedCluster(List<SpaceComponent> members, Phase phase,
        Dictionary<ElementId, List<ElementId>> created, Dictionary<ElementId, string> outcomes)
    {
        // The shared plane is 100 mm below the lowest upper hit among all probes in the cluster.
        // This throws if no probe has an UpperZ.
        var planeZ = MergedPlaneZ(members);

        // Every tier starts capped by the highest cap in the cluster.
        var capId = members.Max(m => m.CapZ);
        // Tiers whose top is at or above the plane are placed on their own band levels, highest
        // first. Tiers below the plane share the cut levels.
        var visible = members.Where(m => m.TopZ >= planeZ).OrderByDescending(m => m.TopZ).ToList();
        var cut = members.Where(m => m.TopZ < planeZ).ToList();

        // Highest band first; each band of visible tiers gets its own level.
        foreach (var band in visible
            .GroupBy(c => (long)Math.Floor(c.TopZ / LevelReuseTolerance))
            .OrderByDescending(g => g.Key))
        {
            var tiers = band.OrderByDescending(c => c.TopZ).ToList();
            var planeAbove = tiers.Max(c => c.TopZ);
            var elevation = tiers.Min(c => c.TopZ) + SinglePlaneComputationOffset;
            // The band level sits at the band's highest top. Its plane is the lowest top in the
            // band plus 50 mm.
            var band0 = GetOrCreateVoidLevel(planeAbove, elevation);
            if (band0 == null)
            {
                foreach (var m in tiers)
                {
                    foreach (var id in m.CeilingIds)
                    {
                        outcomes[id] = "no level";
                    }
                }

                continue;
            }

            var bandLoops = MatchedRoomLoops(tiers, band0.Elevation);
            var bandStamped = bandLoops.Count > 0
                ? SpaceDividerStamper.StampDedupedPerimeters(doc, band0, phase, true, bandLoops, null, false)
                : (IReadOnlyList<ElementId>)Array.Empty<ElementId>();
            var bandPlaced = 0;
            foreach (var m in tiers)
            {
                // The `with` copy overrides only CapZ for this placement, so the component's own
                // CapZ stays untouched for matching.
                var result = PlaceComponent(m with { CapZ = capId }, band0, phase, created, bandLoops);
                foreach (var id in m.CeilingIds)
                {
                    outcomes[id] = result;
                }

                if (result == "placed")
                {
                    bandPlaced++;
                }
            }

            if (bandPlaced == 0 && bandStamped.Count > 0)
            {
                doc.Delete(bandStamped.ToList());
            }

            // Lower tiers are capped at the lowest top of the band just placed.
            if (bandPlaced > 0)
            {
                // Bands run from highest to lowest, so each placed band lowers the cap for
                // everything placed after it. A band that failed to place leaves the cap
                // unchanged.
                capId = tiers.Min(c => c.TopZ);
            }
        }

        if (cut.Count == 0)
        {
            return;
        }

        // Lower tiers group by height bucket, lowest first; the first group that places a
        // space fixes the level the remaining groups ride.
        List<List<SpaceComponent>> cutGroups = cut
            .GroupBy(c => BucketKey(c.TopZ))
            .OrderBy(g => g.Key)
            .Select(g => g.ToList())
            .ToList();

        Level? cutLevel = null;
        IReadOnlyList<CurveLoop> cutLoops = Array.Empty<CurveLoop>();
        // Groups run lowest first. Until a group places something, each group tries its own level.
        // After that, later groups are placed on that first successful level without stamping new
        // separators.
        foreach (var candidates in cutGroups)
        {
            if (cutLevel != null)
            {
                foreach (var m in candidates.OrderBy(c => c.TopZ))
                {
                    var matchResult = PlaceComponent(m with { CapZ = capId }, cutLevel, phase, created, cutLoops);
                    foreach (var id in m.CeilingIds)
                    {
                        outcomes[id] = matchResult;
                    }
                }

                continue;
            }

            var minZ = candidates.Min(c => c.TopZ);
            // A cut level's elevation is the group's lowest top, and its plane is the cluster's
            // shared plane. Both vary by group, so different groups can get different levels.
            var groupLevel = GetOrCreateVoidLevel(minZ, planeZ);
            if (groupLevel == null)
            {
                foreach (var m in candidates)
                {
                    foreach (var id in m.CeilingIds)
                    {
                        outcomes[id] = "no level";
                    }
                }

                continue;
            }

            // The loops come from the whole cut set, not only this group, so the first successful
            // level carries the separators for every lower tier.
            var groupLoops = MatchedRoomLoops(cut, groupLevel.Elevation);
            var stamped = groupLoops.Count > 0
                ? SpaceDividerStamper.StampDedupedPerimeters(doc, groupLevel, phase, true, groupLoops, null, false)
                : (IReadOnlyList<ElementId>)Array.Empty<ElementId>();
            var placed = 0;
            foreach (var m in candidates.OrderBy(c => c.TopZ))
            {
                var result = PlaceComponent(m with { CapZ = capId }, groupLevel, phase, created, groupLoops);
                foreach (var id in m.CeilingIds)
                {
                    outcomes[id] = result;
                }

                if (result == "placed")
                {
                    placed++;
                }
            }

            // A level that carries no space serves nothing — drop its separators.
            if (placed > 0)
            {
                cutLevel = groupLevel;
                cutLoops = groupLoops;
            }
            else if (stamped.Count > 0)
            {
                doc.Delete(stamped.ToList());
            }
        }
    }

    /// <summary>
    /// This throws InvalidOperationException from Min when no member probe has an UpperZ.
    /// </summary>
    private static double MergedPlaneZ(IReadOnlyList<SpaceComponent> members) =>
        members.SelectMany(m => m.Probes).Where(p => p.UpperZ.HasValue).Min(p => p.UpperZ!.Value)
        - ComputationHeightAboveBaseOffset;

    /// <summary>
    /// The curve loops at this elevation of every seed intent that is capped by one of these
    /// components' lids, or whose cap height lies within tolerance of one of their caps.
    /// </summary>
    private IReadOnlyList<CurveLoop> MatchedRoomLoops(IReadOnlyList<SpaceComponent> members, double z)
    {
        var capIds = members.Select(m => m.CapElementId)
            .Where(id => id != ElementId.InvalidElementId).ToHashSet();
        var capZs = members.Select(m => m.CapZ).ToList();
        // A seed intent matches by cap element id or by a cap height within 500 mm of any member
        // cap. A wide tolerance can pull in intents from neighbouring caps.
        var own = SeedIntents.Where(i => capIds.Contains(new ElementId(i.CappedByElementId))
            || capZs.Any(cz => Math.Abs(i.CapZ - cz) < SharedCapTolerance)).ToList();
        return own.SelectMany(i => i.ToCurveLoops(z)).ToList();
    }

    /// <summary>
    /// The centerline curve where a wall stands. Revit stores curves at the face the
    /// location line names, so a face-keyed wall's returned curve is offset from its center.
    /// </summary>
    public static Curve ToCenterline(Wall w, Curve locCurve)
    {
        // A missing parameter reads as 0 and is treated as centerline-keyed, giving no shift.
        var locValue = w.get_Parameter(BuiltInParameter.WALL_KEY_REF_PARAM)?.AsInteger() ?? 0;
        var half = w.Width / 2.0;
        var n = w.Orientation.Normalize();
        // The shift runs along the wall's orientation vector by half the width. Exterior-face keys
        // move against it, and interior-face keys move with it.
        var offset = locValue switch
        {
            2 or 4 => -half, // exterior finish face or exterior core face
            3 or 5 => half,  // interior finish face or interior core face
            _ => 0.0,        // wall centerline / core centerline
        };
        // Evaluating the curve forces an exception early if it is unbound or invalid. The result
        // is discarded.
        _ = locCurve.Evaluate(0.5, true);
        Curve shifted = Math.Abs(offset) < 1e-9
            ? locCurve // centerline-keyed walls return their centerline already
            : locCurve.CreateTransformed(Transform.CreateTranslation(n.Multiply(offset)));

        _ = shifted.Evaluate(0.5, true);
        return shifted;
    }

    /// <summary>
    /// Splits a cluster so each component seeds exactly one height: lids whose heights stay
    /// within MergeTolerance form one single-plane component; otherwise lids are grouped by
    /// height bucket first, then each bucket is split by adjacency.
    /// </summary>
    private List<SpaceComponent> ComponentsOf(Document doc, VoidVisibilityClustering.VoidCluster cluster,
        IReadOnlyDictionary<ElementId, CeilingPlenum> byId, Dictionary<ElementId, string> outcomes)
    {
        var components = new List<SpaceComponent>();

        // Only lids with a known cap can seed a space.
        var lids = cluster.CeilingIds.Where(byId.ContainsKey).Select(id => byId[id])
            .Where(p => p.CapZ.HasValue).ToList();
        if (lids.Count == 0)
        {
            return components;
        }

        // This is the spread of lid tops across the cluster. A spread within 50 mm counts as one
        // plane.
        var heights = lids.Max(p => p.MaxTopZ) - lids.Min(p => p.MaxTopZ);

        // Only a genuine step (taller than the merge tolerance) splits the cluster by height.
        if (heights <= MergeTolerance)
        {
            components.Add(BuildComponent(doc, cluster.Index, lids, cluster, false, VoidStrategy.SinglePlane));
            return components;
        }

        // Each height bucket is split by adjacency separately, so two touching lids at different
        // heights never share a component.
        var layers = lids.GroupBy(p => (long)Math.Round(p.MaxTopZ / MergeTolerance))
            .Select(g => g.ToList()).ToList();
        foreach (var subset in layers)
        {
            var strategy = SplitByAdjacency(doc, subset);
            foreach (var component in strategy.Select(part =>
                         BuildComponent(doc, cluster.Index, part, cluster, true, VoidStrategy.SteppedHeights)))
            {
                components.Add(component);
            }
        }

        return components;
    }

    /// <summary>Groups a lid subset by plan-adjacency (a shared perimeter edge).</summary>
    private static List<List<CeilingPlenum>> SplitByAdjacency(Document doc, List<CeilingPlenum> subset)
    {
        if (subset.Count == 1)
        {
            return new List<List<CeilingPlenum>> { subset };
        }

        // Adjacency is checked over all pairs and closed transitively: A touching B and B touching
        // C joins all three even if A and C are apart. The cost is quadratic in subset size, and
        // each pair call recomputes both perimeters.
        var uf = new UnionFind(subset.Count);
        for (var i = 0; i < subset.Count; i++)
        {
            for (var j = i + 1; j < subset.Count; j++)
            {
                if (Adjacent(doc, subset[i], subset[j]))
                {
                    uf.Union(i, j);
                }
            }
        }

        return Enumerable.Range(0, subset.Count).GroupBy(uf.Find)
            .Select(g => g.Select(i => subset[i]).ToList()).ToList();
    }

    /// <summary>
    /// Turns a lid subset into one component. TopZ is the highest lid top and CapZ the highest
    /// lid cap.
    /// </summary>
    private SpaceComponent BuildComponent(Document doc, int clusterIndex, List<CeilingPlenum> members,
        VoidVisibilityClustering.VoidCluster cluster, bool fenced, VoidStrategy voidStrategy)
    {
        // Cluster-specific probes take precedence over the plenum's own probes.
        var probes = members.SelectMany(p =>
            cluster.ProbesByCeiling.TryGetValue(p.CeilingId, out var pp) ? pp : p.Probes).ToList();

        var topZ = members.Max(p => p.MaxTopZ);
        var capZ = members.Max(p => p.CapZ!.Value);
        // The cap element is whatever the highest upper hit struck. It is InvalidElementId when no
        // probe has an upper hit.
        var capElementId = probes.Where(p => p.UpperZ.HasValue)
            .OrderByDescending(p => p.UpperZ!.Value).FirstOrDefault()?.UpperId ?? ElementId.InvalidElementId;

        // A fenced component carries its ceilings' perimeter loops.
        IReadOnlyList<CurveLoop> fenceLoops = Array.Empty<CurveLoop>();
        if (fenced)
        {
            fenceLoops = members.SelectMany(p =>
            {
                var loops = CeilingGroupSpaces.PerimeterLoops(doc, p.CeilingId);
                if (!FillCeilingNotches)
                {
                    return loops;
                }

                // The other ceilings of the cluster fill this perimeter's notches.
                var others = cluster.CeilingIds.Where(id => id != p.CeilingId)
                    .SelectMany(id => CeilingGroupSpaces.PerimeterLoops(doc, id)).ToList();

                // The empty lambda discards the filler's log messages.
                return CeilingNotchFiller.Fill(loops, others, $"ceiling {p.CeilingId.Value}", _ => { });
            }).ToList();
        }

        return new SpaceComponent(
            clusterIndex, members.Select(m => m.CeilingId).ToList(), topZ, capZ,
            SeedPointOf(probes), fenceLoops, probes, voidStrategy, capElementId);
    }

    /// <summary>The probe point closest to the centroid of all probe points.</summary>
    private static XYZ SeedPointOf(IReadOnlyList<PlenumProbe> probes)
    {
        var points = probes.Select(p => p.Point).ToList();
        // This divides by the probe count and throws on an empty probe list.
        var centroid = points.Aggregate(XYZ.Zero, (a, q) => a + q) / points.Count;
        return points.OrderBy(q => q.DistanceTo(centroid)).First();
    }

    /// <summary>
    /// A level name free of any level in the document — Revit rejects a duplicate
    /// outright, so a same-height set of clusters needs a distinct name per group.
    /// </summary>
    private static string MakeUniqueLevelName(Document doc, string baseName)
    {
        var taken = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
            .Select(l => l.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        if (!taken.Contains(baseName)) return baseName;
        // Suffixes start at " (2)". The comparison ignores case, matching Revit's name check.
        for (var n = 2; ; n++)
        {
            var candidate = $"{baseName} ({n})";
            if (!taken.Contains(candidate)) return candidate;
        }
    }

    /// <summary>Two ceilings are adjacent when a perimeter edge of one runs collinearly along a perimeter edge of the other.</summary>
    private static bool Adjacent(Document doc, CeilingPlenum a, CeilingPlenum b)
    {
        var segsA = ExplodeToSegments(CeilingGroupSpaces.PerimeterLoops(doc, a.CeilingId));
        var segsB = ExplodeToSegments(CeilingGroupSpaces.PerimeterLoops(doc, b.CeilingId));
        foreach (var sa in segsA)
        {
            foreach (var sb in segsB)
            {
                if (CollinearOverlapLength(sa, sb) >= MinSharedEdgeLength)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>Length of the projected overlap between two collinear, (anti-)parallel segments.</summary>
    private static double CollinearOverlapLength((XYZ, XYZ) s, (XYZ, XYZ) t)
    {
        // Normalising a zero vector comes before the length guard, so the order matters if
        // Normalize rejects zero length.
        var d1 = (Flat(s.Item2) - Flat(s.Item1)).Normalize();
        if ((Flat(s.Item2) - Flat(s.Item1)).GetLength() < 1e-6)
        {
            return 0;
        }

        var d2 = Flat(t.Item2) - Flat(t.Item1);
        // A dot product of 0.999 allows roughly 2.5° of angle between the segments.
        if (d2.GetLength() < 1e-6 || Math.Abs(d1.DotProduct(d2.Normalize())) < 0.999)
        {
            return 0; // not (anti-)parallel
        }

        var offset = Flat(t.Item1) - Flat(s.Item1);
        // The perpendicular distance from t's start to s's line must be within 50 mm.
        if ((offset - d1.Multiply(offset.DotProduct(d1))).GetLength() > SharedEdgeSeparation)
        {
            return 0; // not collinear
        }

        var aStart = 0.0;
        var aEnd = (Flat(s.Item2) - Flat(s.Item1)).GetLength();
        var bProjStart = offset.DotProduct(d1);
        var bProjEnd = (Flat(t.Item2) - Flat(s.Item1)).DotProduct(d1);
        if (bProjStart > bProjEnd) (bProjStart, bProjEnd) = (bProjEnd, bProjStart);

        // Overlap is measured along s from 0 to its length against t's projected interval. A
        // negative result means a gap and never reaches the 200 mm threshold.
        return Math.Min(aEnd, bProjEnd) - Math.Max(aStart, bProjStart);
    }

    private static XYZ Flat(XYZ p) => new(p.X, p.Y, 0);

    private static List<(XYZ A, XYZ B)> ExplodeToSegments(IEnumerable<CurveLoop> loops)
    {
        var segments = new List<(XYZ A, XYZ B)>();
        foreach (var loop in loops)
        {
            foreach (var curve in loop)
            {
                if (curve is Line line)
                {
                    segments.Add((line.GetEndPoint(0), line.GetEndPoint(1)));
                }
                else
                {
                    // Arcs and splines are approximated by their tessellation chords, so curved
                    // edges only count as adjacent where the chords line up.
                    var pts = curve.Tessellate();
                    for (var i = 1; i < pts.Count; i++)
                    {
                        segments.Add((pts[i - 1], pts[i]));
                    }
                }
            }
        }

        return segments;
    }

    private string PlaceComponent(SpaceComponent c,
        Level level, Phase phase, Dictionary<ElementId, List<ElementId>> created,
        IReadOnlyList<CurveLoop> extraSeparatorLoops)
    {
        var label = c.CeilingIds.Count == 1
            ? $"ceiling {c.CeilingIds[0].Value}"
            : "component [" + string.Join(",", c.CeilingIds.Select(id => id.Value)) + "]";

        var romIds = new List<ElementId>();
        var placed = 0;
        var occupied = 0;
        // Probes are tried from the centroid outward, so the first space seeded grows from the
        // middle, and later probes it covers are skipped.
        var centroid = c.Probes.Select(p => p.Point).Aggregate(XYZ.Zero, (a, q) => a + q) / c.Probes.Count;
        foreach (var probe in c.Probes.OrderBy(p => p.Point.DistanceTo(centroid)))
        {
            // The point check is taken 3 mm above the component top, which is where its spaces'
            // bases sit.
            var above = new XYZ(probe.Point.X, probe.Point.Y, c.TopZ + Nudge);
            if (doc.GetSpaceAtPoint(above, phase) is { } existing)
            {
                // A probe inside a space seeded in this sweep is skipped without counting. Only
                // foreign spaces count as occupied.
                if (romIds.Contains(existing.Id))
                {
                    continue; // already seeded this space earlier in the sweep
                }

                occupied++;
                continue;
            }

            if (RoomsAndSpacesFunctions.IsPointAboveRoof(probe.Point, view3D))
            {
                continue;
            }

            if (SeedSpaceAt(probe.Point, c, level, phase, label) is { } id)
            {
                romIds.Add(id);
                placed++;
            }
        }

        // Each fence or separator loop not yet covered by a space is seeded at an interior point.
        foreach (var loop in c.FenceLoops.Concat(extraSeparatorLoops))
        {
            if (LoopCentroid(loop) is not { } center)
            {
                continue;
            }

            var above = new XYZ(center.X, center.Y, c.TopZ + Nudge);
            if (RoomsAndSpacesFunctions.IsPointAboveRoof(above, view3D) || doc.GetSpaceAtPoint(above, phase) != null)
            {
                continue;
            }

            if (SeedSpaceAt(center, c, level, phase, label) is { } id)
            {
                romIds.Add(id);
                placed++;
            }
        }

        if (romIds.Count > 0)
        {
            foreach (var ceilingId in c.CeilingIds)
            {
                if (!created.TryGetValue(ceilingId, out var list))
                {
                    created[ceilingId] = list = new List<ElementId>();
                }

                list.AddRange(romIds);
            }
        }

        if (placed > 0)
        {
            return "placed";
        }

        // "occupied" wins over "zero area" whenever any probe hit a foreign space. Roof hits and
        // failed seeds count as neither.
        return occupied > 0 ? "occupied" : "zero area";
    }

    private ElementId? SeedSpaceAt(XYZ seed, SpaceComponent c, Level level, Phase phase, string label)
    {
        Space space;
        try
        {
            // Revit can throw here, for example when the point is not enclosed. Any failure simply
            // means no space is seeded at this point.
            space = doc.Create.NewSpace(level, phase, new UV(seed.X, seed.Y));
        }
        catch (Exception)
        {
            return null;
        }

        if (space == null)
        {
            return null;
        }

        // The base rises to the ceiling top, and the upper limit is the same level offset to the
        // cap.
        space.BaseOffset = c.TopZ - level.Elevation;
        space.UpperLimit = level;
        space.LimitOffset = c.CapZ - level.Elevation;
        // Regeneration is needed before Area reflects the new offsets.
        doc.Regenerate();

        // Spaces under 500 mm × 500 mm (0.25 m²) are deleted as slivers.
        if (space.Area < MinSpaceArea)
        {
            doc.Delete(space.Id);
            return null;
        }

        var capZ = SpaceCapZ(space, c, seed, label);
        // The cap can only ever be lowered here, never raised above the component's cap.
        if (capZ < c.CapZ)
        {
            space.LimitOffset = capZ - level.Elevation;
            doc.Regenerate();
        }

        space.SpaceType = SpaceType.CeilingPlenum;
        space.Name = RoomsAndSpacesService.VoidSpaceName;
        // The element id keeps numbers unique within a level.
        space.Number = $"{level.Name}-P{space.Id.Value}";

        return space.Id;
    }

    private double SpaceCapZ(Space space, SpaceComponent c, XYZ seed, string label)
    {
        var inSpace = c.Probes
            .Where(p => space.IsPointInSpace(new XYZ(p.Point.X, p.Point.Y, c.TopZ + Nudge))).ToList();

        var cap = PlenumDiscovery.CapFromProbes(doc, inSpace);
        if (!cap.HasValue)
        {
            // When no probe lands in the space, a fresh probe is taken at the seed point.
            cap = PlenumDiscovery.ProbeAt(doc, view3D, new XYZ(seed.X, seed.Y, c.TopZ)) is { } probe
                ? PlenumDiscovery.CapFromProbes(doc, [probe])
                : null;
        }

        return cap.HasValue ? Math.Min(cap.Value, c.CapZ) : c.CapZ;
    }

    /// <summary>
    /// The loop's vertex mean when it falls inside the loop, otherwise an interior scanline point;
    /// null for a degenerate loop.
    /// </summary>
    private static XYZ? LoopCentroid(CurveLoop loop)
    {
        var pts = FlattenLoop(loop);
        if (pts.Count < 3)
        {
            return null;
        }

        // The vertex mean can fall outside a concave loop, which is why the scanline fallback
        // exists.
        var mean = pts.Aggregate(UV.Zero, (a, b) => a + b) / pts.Count;
        if (PointInPolygon(mean, pts))
        {
            return new XYZ(mean.U, mean.V, 0);
        }

        return InteriorScanPoint(pts) is { } scan ? new XYZ(scan.U, scan.V, 0) : null;
    }

    /// <summary>
    /// An interior point of a polygon: the middle of the widest span on the scanline through
    /// the median vertex height.
    /// </summary>
    private static UV? InteriorScanPoint(List<UV> poly)
    {
        // Scan at the median vertex height.
        var y = poly.Select(p => p.V).OrderBy(v => v).ElementAt(poly.Count / 2);

        // A scanline through a vertex is nudged off it.
        if (poly.Any(p => Math.Abs(p.V - y) < 1e-9))
        {
            // The nudge is 1e-4 of the polygon's height, with at least 1e-4 internal units. For
            // example, a 20-unit-tall polygon is shifted by 0.002.
            y += Math.Max(poly.Max(p => p.V) - poly.Min(p => p.V), 1.0) * 1e-4;
        }

        var xs = new List<double>();
        for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i, i++)
        {
            var a = poly[i];
            var b = poly[j];
            // The half-open crossing test counts each edge crossing once. Horizontal edges never
            // cross.
            if ((a.V > y) != (b.V > y))
            {
                xs.Add(a.U + (y - a.V) / (b.V - a.V) * (b.U - a.U));
            }
        }

        if (xs.Count < 2)
        {
            return null;
        }

        xs.Sort();
        var cx = 0.0;
        var width = -1.0;
        // Sorted crossings pair up as inside spans, (x0,x1), (x2,x3), and so on. The widest span
        // wins.
        for (var k = 0; k + 1 < xs.Count; k += 2)
        {
            var span = xs[k + 1] - xs[k];
            if (span > width)
            {
                width = span;
                cx = (xs[k] + xs[k + 1]) * 0.5;
            }
        }

        return width > 0 ? new UV(cx, y) : null;
    }

    private static List<UV> FlattenLoop(CurveLoop loop)
    {
        var pts = new List<UV>();
        void Add(XYZ p)
        {
            pts.Add(new UV(p.X, p.Y));
        }

        foreach (var curve in loop)
        {
            if (curve is Line line)
            {
                Add(line.GetEndPoint(0));
            }
            else
            {
                var tess = curve.Tessellate();
                // The last tessellation point is left out because it repeats the next curve's
                // start.
                for (var i = 0; i < tess.Count - 1; i++)
                {
                    Add(tess[i]);
                }
            }
        }

        // A closing duplicate would create a zero-length edge in the polygon tests.
        if (pts.Count > 1 && (pts[0] - pts[^1]).GetLength() < 1e-9)
        {
            pts.RemoveAt(pts.Count - 1);
        }

        return pts;
    }

    private static bool PointInPolygon(UV p, IReadOnlyList<UV> poly)
    {
        var inside = false;
        for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i, i++)
        {
            if (((poly[i].V > p.V) != (poly[j].V > p.V))
                && (p.U < (poly[j].U - poly[i].U) * (p.V - poly[i].V) / (poly[j].V - poly[i].V) + poly[i].U))
            {
                inside = !inside;
            }
        }

        return inside;
    }

    private sealed record SpaceComponent(
        int ClusterIndex, IReadOnlyList<ElementId> CeilingIds, double TopZ, double CapZ,
        XYZ SeedPoint, IReadOnlyList<CurveLoop> FenceLoops, IReadOnlyList<PlenumProbe> Probes,
        VoidStrategy Strategy, ElementId CapElementId);

    private enum VoidStrategy
    {
        Unknown,
        SinglePlane,
        SteppedHeights
    }

    private IReadOnlyDictionary<ElementId, CeilingPlenum>? _plenumsById;

    /// <summary>
    /// Name prefix of the levels this seeder creates for void spaces, named
    /// "IXRARIX Void Seed @…mm+…".
    /// </summary>
    public const string SeedLevelPrefix = "IXRARIX Void Seed";

    /// <summary>
    /// Deletes every "IXRARIX Void Seed …" level. When every level in the document is a seed level,
    /// the lowest one is kept. Returns the number of levels deleted.
    /// </summary>
    public static int DeleteAllSeedLevels(Document doc)
    {
        var count = new FilteredElementCollector(doc).OfClass(typeof(Level)).GetElementCount();
        var targets = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
            .Where(l => l.Name.StartsWith(SeedLevelPrefix, StringComparison.Ordinal)).ToList();
        // Only names starting with the seed prefix (ordinal, case-sensitive) are treated as seed
        // levels.
        if (targets.Count == 0)
        {
            return 0;
        }

        // A document must keep at least one level — spare the lowest one.
        if (targets.Count >= count)
        {
            // After skipping the lowest, this list can be empty when the document holds a single
            // seed level.
            targets = targets.OrderBy(l => l.Elevation).Skip(1).ToList();
        }

        var deletable = targets.Select(l => l.Id).ToList();
        if (deletable.Count == 0)
        {
            return 0;
        }

        doc.Delete(deletable);
        return deletable.Count;
    }

    private readonly record struct LevelKey(long ElevationMm, long PlaneMm)
    {
        /// <summary>
        /// Keys round both heights to whole millimetres, so requests within 0.5 mm share a cached
        /// level.
        /// </summary>
        public static LevelKey For(double elevation, double planeZ) =>
            new((long)Math.Round(RoomsAndSpacesFunctions.InternalToMm(elevation)),
                (long)Math.Round(RoomsAndSpacesFunctions.InternalToMm(planeZ)));
    }

    private readonly Dictionary<LevelKey, Level> _levelsByKey = new();

    /// <summary>
    /// A level within LevelReuseTolerance of the elevation whose computation plane matches planeZ,
    /// the nearest in elevation first; a new seed level is created when none matches.
    /// </summary>
    private Level? GetOrCreateVoidLevel(double elevation, double planeZ)
    {
        var key = LevelKey.For(elevation, planeZ);
        if (_levelsByKey.TryGetValue(key, out var cached))
        {
            return cached;
        }

        // Candidates must lie within LevelReuseTolerance of the elevation. Their computation plane
        // must then lie within 5 mm of planeZ.
        var candidates = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
            .Where(l => Math.Abs(l.Elevation - elevation) < LevelReuseTolerance);

        if (!RoomsAndSpacesService.ReuseExistingLevelsForVoidSpaces)
        {
            // Unless reuse is enabled, only this seeder's own levels are candidates.
            candidates = candidates.Where(l => l.Name.StartsWith(SeedLevelPrefix, StringComparison.Ordinal));
        }

        var level = candidates
            .Where(l => Math.Abs(l.Elevation + RoomsAndSpacesFunctions.GetLevelComputationHeight(l) - planeZ) < PlaneMatchTolerance)
            .OrderBy(l => Math.Abs(l.Elevation - elevation))
            .FirstOrDefault();

        if (level != null)
        {
            _levelsByKey[key] = level;
            return level;
        }

        try
        {
            // Regeneration comes before setting extents and computation height on the new level.
            var fresh = Level.Create(doc, elevation);
            doc.Regenerate();
            fresh.Maximize3DExtents();
            // The computation height is stored relative to the level, so planeZ below the
            // elevation gives a negative value.
            RoomsAndSpacesFunctions.SetLevelComputationHeight(fresh, planeZ - elevation);
            try
            {
                fresh.Name = MakeUniqueLevelName(doc,
                    $"{SeedLevelPrefix} @{RoomsAndSpacesFunctions.InternalToMm(elevation):F0}mm" +
                    $"+{RoomsAndSpacesFunctions.InternalToMm(planeZ - elevation):F0}");
            }
            catch
            {
                // Names are advisory — a collision just leaves the default "Level N".
            }

            _levelsByKey[key] = fresh;
            return fresh;
        }
        catch (Exception)
        {
            // A failure in creation or setup returns null, and callers record "no level". A level
            // that was already created stays in the document uncached.
            return null;
        }
    }
}
