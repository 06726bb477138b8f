using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RevitLib.Services.RoomsAndSpaces
{
    // VoidVisibilityClustering.
    //
    // Every live probe of a capped ceiling plenum becomes a node. A probe stands
    // for a BAND between its base (the ceiling height) and the structure above.
    // Nodes are joined into one void when sightlines between their bands are
    // clear.
    //
    // EDGE RULE. A single sightline at one height is too strict a test: a rafter
    // along one line blocks it while the void is plainly one void. So lines are
    // launched from the middle of one band to several points spread up the other
    // band (0.35/0.55/0.75 of it), in both directions, and the pair is connected
    // on ANY one of them clear.
    //
    // Probes of the same ceiling are joined first when they sit close together.
    // Between different owners the nearest probe pairs vote, and a connection
    // needs two votes (or every pair when fewer were tested). Where one ceiling
    // ends up split into several components, the components are re-tested
    // against each other until nothing more merges.
    public static class VoidVisibilityClustering
    {
        // Probes launch their sightlines from the middle of their band.
        private const double LaunchFraction = 0.5;

        /// <summary>
        /// Votes a connection between two different owners needs. It is capped at the number of
        /// pairs actually tested, so one clear pair is enough when only one pair was in range.
        /// </summary>
        private const int RequiredVotes = 2;

        /// <summary>
        /// Only the nearest probe pairs in XY are tested for each owner pair. This limits ray casts
        /// when two large ceilings have many probes near each other.
        /// </summary>
        private const int MaxPairsPerCeilingPair = 4;

        public static bool WriteClusterReport { get; set; } = false;

        // Target points spread up the band ‚ÄĒ see the class comment above.
        private static readonly double[] TargetFractions = { 0.35, 0.55, 0.75 };

        // Two probes under the same structure are tested with one line near the
        // TOP of their bands: this far below the structure, or half the band when
        // the band is shallower than that.
        private static readonly double NearTopOffset = RoomsAndSpacesFunctions.MmToInternal(500);

        // Cell size of the spatial grid and search radius for graph edges
        // between probes of different owners.
        private static readonly double NeighbourRadius = RoomsAndSpacesFunctions.MmToInternal(5000);

        // Search radius for edges between probes of the same ceiling.
        private static readonly double SameCeilingAdjacency =
            RoomsAndSpacesFunctions.MmToInternal(1_500);

        // VOID PROBE WINDOW. Two probes are comparable evidence only if their
        // plenum bands OVERLAP by at least this much height.
        private static readonly double MinBandOverlap = RoomsAndSpacesFunctions.MmToInternal(50);

        // A sightline shorter than this is clear, and a hit closer than this to
        // the target point does not block it.
        private static readonly double RayEndTolerance = RoomsAndSpacesFunctions.MmToInternal(50);

        // Room probes: how far from a room boundary point a ceiling probe may sit
        // to lend it a floor height, how densely the boundary is sampled, the
        // grid spacing of the probes inside the room and how far above the base
        // their rays start.
        private static readonly double RoomBandSearchRadius = RoomsAndSpacesFunctions.MmToInternal(1500);
        /// <summary>
        /// Boundary samples are spaced this far apart, so a 10 m edge yields about 20 floor
        /// anchors.
        /// </summary>
        private static readonly double BoundarySampleSpacing = RoomsAndSpacesFunctions.MmToInternal(500);
        private static readonly double RoomProbeSpacing = RoomsAndSpacesFunctions.MmToInternal(1000);
        /// <summary>
        /// Room rays start this far above the base height, but the probe is stored at the base
        /// itself.
        /// </summary>
        private static readonly double RoomProbeLift = RoomsAndSpacesFunctions.MmToInternal(10);

        // Where void originates ‚ÄĒ a node's kind decides whether it may seed a room-side void.
        public enum ParticipantKind
        {
            Unknown = 0,
            Ceiling = 1,
            Room = 2,
        }

        // How a connection between two owners was made.
        public enum ConnectPath
        {
            FastSharedUpper = 0,   // both probes see the same structure above; one near-top line decides
            General = 1,           // enough clear sightlines between the bands
            Intermediate = 2,      // a sightline ended on another ceiling
        }

        private enum SightKind
        {
            Clear = 0,
            Blocked = 1,
            CeilingHit = 2,
        }

        // One PROBED POINT ‚ÄĒ not a ceiling, not a void. OwnerId is the element
        // the probe belongs to; probes of the same owner are only joined by the
        // same-owner pass.
        private readonly record struct Node(
            PlenumProbe Probe,
            ElementId OwnerId,
            ParticipantKind Kind);

        private readonly record struct FloorAnchor(XYZ At, double FloorZ);

        private sealed record SightVerdict(SightKind Kind, ElementId Hit);

        public sealed record ClusteringResult(
            IReadOnlyList<VoidCluster> Clusters,
            IReadOnlyList<CeilingPairResult> PairResults,
            IReadOnlyList<(ElementId CellKey, string Reason)> Excluded);

        public sealed record VoidCluster(
            int Index,
            IReadOnlyList<ElementId> CeilingIds,
            IReadOnlyDictionary<ElementId, IReadOnlyList<PlenumProbe>> ProbesByCeiling,
            double MinTopZ,
            double MaxTopZ,
            double MaxCapZ,
            IReadOnlyList<ElementId> RoomIds,
            IReadOnlyDictionary<ElementId, IReadOnlyList<PlenumProbe>> ProbesByRoom);

        public sealed record CeilingPairResult(
            ElementId A,
            ElementId B,
            int Votes,
            int PairsTested,
            bool Connected,
            ConnectPath? Path,
            ParticipantKind KindA = ParticipantKind.Ceiling,
            ParticipantKind KindB = ParticipantKind.Ceiling);

        /// <summary>
        /// Builds nodes from every capped plenum, joins them with a union-find, and returns one
        /// cluster per connected component. Clusters are listed largest first.
        /// </summary>
        public static ClusteringResult Cluster(Document doc, View3D view3D, IReadOnlyList<CeilingPlenum> plenums)
        {
            var excluded = new List<(ElementId CellKey, string Reason)>();
            var nodes = new List<Node>();

            foreach (CeilingPlenum plenum in plenums)
            {
                // A plenum with no structure above has no band, so none of its probes can join.
                // The reason given depends on whether it had any probes at all.
                if (!plenum.CapZ.HasValue)
                {
                    excluded.Add((plenum.CeilingId, plenum.Probes.Count == 0 ? "no usable probes" : "no structure above"));
                    continue;
                }

                var outliers = new HashSet<PlenumProbe>(plenum.OutlierProbes);
                int live = 0;
                foreach (PlenumProbe probe in plenum.Probes)
                {
                    // Only probes with an upper height that are not outliers become nodes. Every
                    // later use of UpperZ.Value depends on this filter.
                    if (probe.UpperZ.HasValue && !outliers.Contains(probe))
                    {
                        nodes.Add(new Node(probe, plenum.CeilingId, ParticipantKind.Ceiling));
                        live++;
                    }
                }

                if (live == 0)
                    excluded.Add((plenum.CeilingId, "no live probes (all dead or outliers)"));
            }

            // The grid cell size equals NeighbourRadius, so any pair within that radius lies in
            // the same or an adjacent cell. The 3x3 scans rely on every search radius being no
            // larger than the cell size.
            var cells = new Dictionary<(int, int), List<int>>();
            for (int n = 0; n < nodes.Count; n++)
            {
                (int, int) cell = CellOf(nodes[n].Probe.Point, NeighbourRadius);
                if (!cells.TryGetValue(cell, out var cellMembers))
                    cells[cell] = cellMembers = new List<int>();
                cellMembers.Add(n);
            }

            var uf = new UnionFind(nodes.Count);
            // One intersector is shared by every sightline test in this run.
            ReferenceIntersector intersector = BuildIntersector(view3D);

            // Same-owner edges.
            ForEachCandidatePair(nodes, cells, SameCeilingAdjacency, true, (i, j) =>
            {
                // Pairs already in one component are skipped to save ray casts; the union would
                // change nothing.
                if (uf.Find(i) == uf.Find(j))
                    return;
                // A ceiling hit counts as connected here, just as a clear line does.
                if (SameOwnerTest(doc, intersector, nodes[i], nodes[j]) != SightKind.Blocked)
                    uf.Union(i, j);
            });

            // Candidate pairs: unique owner pairs whose plenum probes sit within NeighbourRadius.
            var pairCandidates = new Dictionary<(long, long), List<(int, int, double)>>();
            // Each unordered pair across two owners is collected once under an order-independent
            // key. Every list gets at least one entry, so nearest[0] below always exists.
            ForEachCandidatePair(nodes, cells, NeighbourRadius, false, (i, j) =>
            {
                (long, long) key = PairKey(nodes[i].OwnerId, nodes[j].OwnerId);
                if (!pairCandidates.TryGetValue(key, out var list))
                    pairCandidates[key] = list = new List<(int, int, double)>();
                list.Add((i, j, XYDistSq(nodes[i].Probe.Point, nodes[j].Probe.Point)));
            });

            var pairResults = new List<CeilingPairResult>();
            foreach (var ((ownerA, ownerB), candidates) in pairCandidates)
            {
                // Ordered by squared XY distance; at most MaxPairsPerCeilingPair pairs are kept.
                var nearest = candidates.OrderBy(c => c.Item3).Take(MaxPairsPerCeilingPair).ToList();
                int required = Math.Min(RequiredVotes, nearest.Count);
                int votes = 0;
                ConnectPath? path = null;
                var links = new List<(int, int)>();

                foreach (var (i, j, _) in nearest)
                {
                    PlenumProbe first = nodes[i].Probe;
                    PlenumProbe second = nodes[j].Probe;
                    // The fast path applies only when both probes report the same valid element
                    // above them. Otherwise the pair is skipped and the next nearest pair is
                    // tried.
                    if (first.UpperId != second.UpperId || first.UpperId == ElementId.InvalidElementId)
                        continue;

                    // The first pair with a shared structure above decides the fast path. If its
                    // near-top line is blocked, the fast path is abandoned and the general vote
                    // below runs.
                    if (SightLine(doc, intersector, NearTopPoint(first), NearTopPoint(second), LaunchCeilingOf(nodes[i])).Kind == SightKind.Blocked)
                        break;

                    // Setting votes to required makes the connected test below succeed on this
                    // single link.
                    votes = required;
                    path = ConnectPath.FastSharedUpper;
                    links.Add((i, j));
                    break;
                }

                if (!path.HasValue)
                {
                    foreach (var (i, j, _) in nearest)
                    {
                        // Stops casting once enough votes are in. The remaining pairs are neither
                        // tested nor linked.
                        if (votes >= required)
                            break;

                        SightKind kind = SameOwnerTest(doc, intersector, nodes[i], nodes[j]);
                        // A line that ends on another ceiling still counts as a vote. It marks the
                        // path Intermediate, and a later clear vote does not reset that.
                        if (kind == SightKind.Clear || kind == SightKind.CeilingHit)
                        {
                            votes++;
                            links.Add((i, j));
                            if (kind == SightKind.CeilingHit)
                                path = ConnectPath.Intermediate;
                        }
                    }

                    if (votes >= required && !path.HasValue)
                        path = ConnectPath.General;
                }

                // required is at least 1 here, because every candidate list is non-empty.
                bool connected = votes >= required && required > 0;
                if (connected)
                {
                    foreach (var (i, j) in links)
                        uf.Union(i, j);
                }

                // The kinds are reported in key order. Node indices follow insertion order rather
                // than id order, so the nearest pair's owners may be reversed relative to ownerA
                // and ownerB.
                var (firstIndex, secondIndex, _) = nearest[0];
                ParticipantKind kindA, kindB;
                if (nodes[firstIndex].OwnerId.Value != ownerA)
                {
                    kindA = nodes[secondIndex].Kind;
                    kindB = nodes[firstIndex].Kind;
                }
                else
                {
                    kindA = nodes[firstIndex].Kind;
                    kindB = nodes[secondIndex].Kind;
                }

                pairResults.Add(new CeilingPairResult(
                    new ElementId(ownerA), new ElementId(ownerB), votes, nearest.Count, connected, path, kindA, kindB));
            }

            // An owner split over several components: re-test the components
            // against each other until nothing more merges.
            bool merged;
            // Each merge changes the components, so the split owners are recomputed and the scan
            // starts over after any merge. The loop ends because every merge lowers the number of
            // components.
            do
            {
                merged = false;
                var splitOwners = Enumerable.Range(0, nodes.Count)
                    .GroupBy(n => nodes[n].OwnerId)
                    .Select(g => (g.Key, Components: g.GroupBy(n => uf.Find(n)).Select(c => c.ToList()).ToList()))
                    .Where(x => x.Components.Count > 1);

                foreach (var (_, components) in splitOwners)
                {
                    for (int a = 0; a < components.Count && !merged; a++)
                    {
                        for (int b = a + 1; b < components.Count && !merged; b++)
                        {
                            var otherComponent = components[b];
                            var nearest = components[a]
                                .SelectMany(i => otherComponent.Select(j => (i, j, XYDistSq(nodes[i].Probe.Point, nodes[j].Probe.Point))))
                                .Where(p => p.Item3 <= NeighbourRadius * NeighbourRadius
                                            && BandOverlap(nodes[p.Item1].Probe, nodes[p.Item2].Probe) >= MinBandOverlap)
                                .OrderBy(p => p.Item3)
                                .Take(MaxPairsPerCeilingPair)
                                .ToList();

                            if (nearest.Count == 0)
                                continue;

                            int required = Math.Min(RequiredVotes, nearest.Count);
                            int votes = 0;
                            var links = new List<(int, int)>();
                            foreach (var (i, j, _) in nearest)
                            {
                                if (votes >= required)
                                    break;
                                // A ceiling hit counts as a vote here, as in the same-owner pass.
                                if (SameOwnerTest(doc, intersector, nodes[i], nodes[j]) != SightKind.Blocked)
                                {
                                    votes++;
                                    links.Add((i, j));
                                }
                            }

                            if (votes >= required)
                            {
                                foreach (var (i, j) in links)
                                    uf.Union(i, j);
                                merged = true;
                            }
                        }
                    }

                    if (merged)
                        break;
                }
            } while (merged);

            var groups = new Dictionary<int, List<int>>();
            for (int n = 0; n < nodes.Count; n++)
            {
                int root = uf.Find(n);
                if (!groups.TryGetValue(root, out var group))
                    groups[root] = group = new List<int>();
                group.Add(n);
            }

            var clusters = new List<VoidCluster>();
            int index = 0;
            // Index 0 is the cluster with the most nodes.
            foreach (List<int> members in groups.Values.OrderByDescending(m => m.Count))
            {
                var byKind = members.ToLookup(n => nodes[n].Kind);
                var probesByCeiling = GroupByOwner(byKind[ParticipantKind.Ceiling], nodes);
                var probesByRoom = GroupByOwner(byKind[ParticipantKind.Room], nodes);

                // MinTopZ and MaxTopZ come from the probe base heights. MaxCapZ is the highest
                // structure above any member.
                clusters.Add(new VoidCluster(
                    index++,
                    probesByCeiling.Keys.ToList(),
                    probesByCeiling,
                    members.Min(n => nodes[n].Probe.Point.Z),
                    members.Max(n => nodes[n].Probe.Point.Z),
                    members.Max(n => nodes[n].Probe.UpperZ.Value),
                    probesByRoom.Keys.ToList(),
                    probesByRoom));
            }

            var result = new ClusteringResult(clusters, pairResults, excluded);
            if (WriteClusterReport)
                SaveClusterReport(result);
            return result;
        }

        private static Dictionary<ElementId, IReadOnlyList<PlenumProbe>> GroupByOwner(IEnumerable<int> indices, List<Node> nodes)
            => indices
                .GroupBy(i => nodes[i].OwnerId)
                .ToDictionary(g => g.Key, g => (IReadOnlyList<PlenumProbe>)g.Select(i => nodes[i].Probe).ToList());

        /// <summary>
        /// Adds one node per room grid point that finds structure above it. Room nodes are appended
        /// after the ceiling nodes, and BuildFloorAnchors depends on that order.
        /// </summary>
        private static void AddRoomNodes(Document doc, View3D view3D, List<Node> nodes,
            Dictionary<(int, int), List<int>> cells, int ceilingNodeCount, List<(ElementId, string)> excluded)
        {
            var intents = VoidSeedIntentStore.Read(doc)
                .Where(i => i.SourceCategory == VoidSeedSource.Room)
                .ToList();
            if (intents.Count == 0)
                return;

            foreach (VoidSeedIntent intent in intents)
            {
                var roomId = new ElementId(intent.SourceId);
                IReadOnlyList<CurveLoop> loops = intent.ToCurveLoops(intent.BaseZ);
                // Rooms with no boundary, or with no ceiling probe near the boundary, have no base
                // height and are listed as excluded.
                if (loops.Count == 0)
                {
                    excluded.Add((roomId, "room: no boundary loops"));
                    continue;
                }

                List<FloorAnchor> anchors = BuildFloorAnchors(loops, nodes, ceilingNodeCount, cells);
                if (anchors.Count == 0)
                {
                    excluded.Add((roomId, "room: no adjoining ceiling found"));
                    continue;
                }

                int live = 0;
                foreach (XYZ xy in RoomsAndSpacesFunctions.GridPointsInLoops(loops, RoomProbeSpacing))
                {
                    double baseZ = BaseForPoint(xy, anchors);
                    var hit = RoomsAndSpacesFunctions.CastRayForUpperBound(
                        new XYZ(xy.X, xy.Y, baseZ + RoomProbeLift), null, view3D);
                    if (!hit.HasValue)
                        continue;

                    var (upperZ, upperId) = hit.Value;
                    // Bands shallower than MinBandOverlap could never overlap another band by
                    // enough, so they are dropped.
                    if (upperZ - baseZ < MinBandOverlap)
                        continue;

                    // The roof flag is true only when the element above is in the Roofs category.
                    // A missing element or category gives false.
                    bool isRoof = doc.GetElement(upperId)?.Category?.Id.Value == (long)BuiltInCategory.OST_Roofs;
                    nodes.Add(new Node(
                        new PlenumProbe(new XYZ(xy.X, xy.Y, baseZ), upperZ, upperId, isRoof, ElementId.InvalidElementId),
                        roomId,
                        ParticipantKind.Room));
                    live++;
                }

                if (live == 0)
                    excluded.Add((roomId, "room: no live probes (nothing found above, or bands degenerate)"));
            }
        }

        // Samples the room boundary and takes, for each sample, the base height
        // of the nearest ceiling probe within RoomBandSearchRadius.
        private static List<FloorAnchor> BuildFloorAnchors(IReadOnlyList<CurveLoop> loops, List<Node> nodes,
            int ceilingNodeCount, Dictionary<(int, int), List<int>> cells)
        {
            double maxDistSq = RoomBandSearchRadius * RoomBandSearchRadius;
            var anchors = new List<FloorAnchor>();

            foreach (XYZ at in RoomsAndSpacesFunctions.SampleLoops(loops, BoundarySampleSpacing))
            {
                double bestSq = double.MaxValue;
                double floorZ = double.MinValue;
                var (cellX, cellY) = CellOf(at, NeighbourRadius);

                for (int dx = -1; dx <= 1; dx++)
                {
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        if (!cells.TryGetValue((cellX + dx, cellY + dy), out var cellMembers))
                            continue;

                        foreach (int n in cellMembers)
                        {
                            // Only ceiling nodes, which have indices below ceilingNodeCount, may
                            // lend a floor height. Room nodes never anchor other rooms.
                            if (n >= ceilingNodeCount)
                                continue;

                            double distSq = XYDistSq(nodes[n].Probe.Point, at);
                            if (distSq <= maxDistSq && distSq < bestSq)
                            {
                                bestSq = distSq;
                                floorZ = nodes[n].Probe.Point.Z;
                            }
                        }
                    }
                }

                // MinValue marks a sample with no ceiling probe within RoomBandSearchRadius; such
                // samples produce no anchor.
                if (floorZ > double.MinValue)
                    anchors.Add(new FloorAnchor(at, floorZ));
            }

            return anchors;
        }

        /// <summary>
        /// Returns the floor height of the nearest anchor in XY. With no anchors it returns 0,
        /// which is why callers skip rooms that have none.
        /// </summary>
        private static double BaseForPoint(XYZ xy, List<FloorAnchor> anchors)
        {
            double bestSq = double.MaxValue;
            double floorZ = 0d;
            foreach (FloorAnchor anchor in anchors)
            {
                double distSq = XYDistSq(anchor.At, xy);
                if (distSq < bestSq)
                {
                    bestSq = distSq;
                    floorZ = anchor.FloorZ;
                }
            }
            return floorZ;
        }

        private static ElementId LaunchCeilingOf(Node n)
            => n.Kind != ParticipantKind.Ceiling ? ElementId.InvalidElementId : n.OwnerId;

        // Lines from the middle of each band to the target points of the other,
        // in both directions; the first line that is not blocked decides.
        private static SightKind SameOwnerTest(Document doc, ReferenceIntersector intersector, Node a, Node b)
        {
            // Because the first non-blocked line returns, a CeilingHit can be returned before a
            // later line that would have been Clear.
            foreach (var (from, to) in new[] { (a, b), (b, a) })
            {
                XYZ launch = BandPoint(from.Probe, LaunchFraction);
                foreach (double fraction in TargetFractions)
                {
                    SightVerdict verdict = SightLine(doc, intersector, launch, BandPoint(to.Probe, fraction), LaunchCeilingOf(from));
                    if (verdict.Kind != SightKind.Blocked)
                        return verdict.Kind;
                }
            }
            return SightKind.Blocked;
        }

        private static SightVerdict SightLine(Document doc, ReferenceIntersector intersector, XYZ a, XYZ b, ElementId launchCeiling)
        {
            XYZ delta = b - a;
            double length = delta.GetLength();
            // A line shorter than the tolerance has no room for an obstacle and is treated as
            // clear.
            if (length < RayEndTolerance)
                return new SightVerdict(SightKind.Clear, ElementId.InvalidElementId);

            IList<ReferenceWithContext> hits = intersector.Find(a, delta / length);
            // A null result means nothing was found along the ray.
            if (hits == null)
                return new SightVerdict(SightKind.Clear, ElementId.InvalidElementId);

            ReferenceWithContext nearest = null;
            foreach (ReferenceWithContext hit in hits)
            {
                // Hits at or beyond the target, less the tolerance, lie past the point of interest
                // or on its own surface, so they are ignored.
                if (hit.Proximity >= length - RayEndTolerance)
                    continue;
                if (nearest == null || hit.Proximity < nearest.Proximity)
                    nearest = hit;
            }

            if (nearest == null)
                return new SightVerdict(SightKind.Clear, ElementId.InvalidElementId);

            ElementId hitId = nearest.GetReference().ElementId;
            // Any element other than a ceiling blocks the line. An element with no category also
            // blocks.
            if (doc.GetElement(hitId)?.Category?.Id.Value != (long)BuiltInCategory.OST_Ceilings)
                return new SightVerdict(SightKind.Blocked, hitId);
            // Hitting the ceiling the line started from means the line left its own plenum, so it
            // counts as blocked.
            if (hitId == launchCeiling)
                return new SightVerdict(SightKind.Blocked, hitId);
            return new SightVerdict(SightKind.CeilingHit, hitId);
        }

        private static XYZ BandPoint(PlenumProbe p, double fraction)
            => new XYZ(p.Point.X, p.Point.Y, p.Point.Z + fraction * (p.UpperZ.Value - p.Point.Z));

        private static XYZ NearTopPoint(PlenumProbe p)
        {
            double band = p.UpperZ.Value - p.Point.Z;
            // A 2000 mm band gives a point 500 mm below the structure. An 800 mm band gives 400 mm
            // below it, the middle of the band.
            double offset = Math.Min(NearTopOffset, 0.5 * band);
            return new XYZ(p.Point.X, p.Point.Y, p.UpperZ.Value - offset);
        }

        private static ReferenceIntersector BuildIntersector(View3D view3D)
        {
            var filter = new LogicalOrFilter(new List<ElementFilter>
            {
                new ElementCategoryFilter(BuiltInCategory.OST_Walls),
                new ElementCategoryFilter(BuiltInCategory.OST_Floors),
                new ElementCategoryFilter(BuiltInCategory.OST_Roofs),
                new ElementCategoryFilter(BuiltInCategory.OST_Ceilings),
                new ElementCategoryFilter(BuiltInCategory.OST_CurtainWallPanels),
                new ElementCategoryFilter(BuiltInCategory.OST_CurtainWallMullions),
                new ElementCategoryFilter(BuiltInCategory.OST_Columns),
                new ElementCategoryFilter(BuiltInCategory.OST_StructuralColumns),
            });

            // Face targets give the distance to the first surface crossed, which SightLine
            // compares against the line length.
            var intersector = new ReferenceIntersector(filter, FindReferenceTarget.Face, view3D);
            // Elements in linked models never block or count as hits.
            intersector.FindReferencesInRevitLinks = false;
            return intersector;
        }

        // Visits every node pair within radius in XY whose bands overlap enough,
        // restricted to pairs of the same owner or of different owners.
        private static void ForEachCandidatePair(IReadOnlyList<Node> nodes, Dictionary<(int, int), List<int>> cells,
            double radius, bool sameOwnerOnly, Action<int, int> visit)
        {
            double radiusSq = radius * radius;
            foreach (var ((cellX, cellY), cellMembers) in cells)
            {
                for (int dx = -1; dx <= 1; dx++)
                {
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        if (!cells.TryGetValue((cellX + dx, cellY + dy), out var neighbours))
                            continue;

                        foreach (int i in cellMembers)
                        {
                            foreach (int j in neighbours)
                            {
                                // Using j > i visits each unordered pair once across the 3x3 scan
                                // and skips self-pairs.
                                if (j <= i)
                                    continue;
                                if ((nodes[i].OwnerId == nodes[j].OwnerId) != sameOwnerOnly)
                                    continue;
                                if (XYDistSq(nodes[i].Probe.Point, nodes[j].Probe.Point) > radiusSq)
                                    continue;
                                if (BandOverlap(nodes[i].Probe, nodes[j].Probe) < MinBandOverlap)
                                    continue;
                                visit(i, j);
                            }
                        }
                    }
                }
            }
        }

        private static double BandOverlap(PlenumProbe a, PlenumProbe b)
            => Math.Min(a.UpperZ.Value, b.UpperZ.Value) - Math.Max(a.Point.Z, b.Point.Z);

        private static double XYDistSq(XYZ a, XYZ b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return dx * dx + dy * dy;
        }

        private static (int, int) CellOf(XYZ p, double cellSize)
            => ((int)Math.Floor(p.X / cellSize), (int)Math.Floor(p.Y / cellSize));

        private static (long, long) PairKey(ElementId a, ElementId b)
            => a.Value >= b.Value ? (b.Value, a.Value) : (a.Value, b.Value);

        private static void SaveClusterReport(ClusteringResult result)
        {
            foreach (var excluded in result.Excluded)
            {
            }

            foreach (VoidCluster cluster in result.Clusters)
            {
            }

            // Ceilings that ended up in more than one cluster.
            var sharedCeilings = result.Clusters
                .SelectMany(c => c.CeilingIds.Select(id => (id, c.Index)))
                .GroupBy(x => x.id.Value)
                .Where(g => g.Count() > 1)
                .ToList();

            if (sharedCeilings.Count > 0)
            {
                foreach (var shared in sharedCeilings)
                {
                }
            }

            foreach (CeilingPairResult pair in result.PairResults.OrderBy(p => p.A.Value).ThenBy(p => p.B.Value))
            {
            }
        }

        internal static string JoinIds(IEnumerable<ElementId> ids)
            => string.Join(",", ids.Select(i => i.Value).OrderBy(v => v));

        private static double Mm(double ft) => RoomsAndSpacesFunctions.InternalToMm(ft);
    }
}
