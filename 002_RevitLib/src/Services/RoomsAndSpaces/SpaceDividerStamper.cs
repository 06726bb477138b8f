using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// Draws Revit space separation lines on a per-level "MEP Void Divider Plan" floor plan view.
/// The view is reused across runs and recognised by its name prefix.
/// </summary>
public static class SpaceDividerStamper
{
    private const string DividerViewPrefix = "MEP Void Divider Plan";
    private const double DedupAndMinSegmentMm = 10d;
    private const int SnapToleranceMultiplier = 3;
    private const double MidCurveParameter = 0.5;
    private const double DirectionEpsilon = 1e-09;
    private const double ParallelDotThreshold = 0.999;
    private const double CollinearDotThreshold = 0.999999;
    private const int NearBandLogToleranceMultiplier = 4;

    // Two perimeters that came from the same source centreline emit literally the same boundary
    // curves. Merging any two space-separation segments that sit within this tolerance collapses
    // those duplicates.
    private static readonly double DedupTol = UnitUtils.ConvertToInternalUnits(DedupAndMinSegmentMm, UnitTypeId.Millimeters);

    // Filter out numerical junk: a tiny mitre/gap segment can arise at a corner. Below this length
    // the boundary checker rejects it.
    private static readonly double MinSegmentLength =
        UnitUtils.ConvertToInternalUnits(DedupAndMinSegmentMm, UnitTypeId.Millimeters);

    // Caps how far a segment may run past the ends of a wall chain before snapping onto that
    // chain is refused.
    private static readonly double SnapOverhangAllowance =
        UnitUtils.ConvertToInternalUnits(500, UnitTypeId.Millimeters);

    // Tolerance for matching chain half-widths (millimetre-level equality is enough; this is just
    // a guard against grouping collinear walls of totally different thicknesses).
    private static readonly double HalfWidthTol =
        UnitUtils.ConvertToInternalUnits(5, UnitTypeId.Millimeters);

    // Finish thickness + construction tolerance added to a chain's half-width when deciding
    // whether a segment lies within the wall band.
    private static readonly double FinishAllowance =
        UnitUtils.ConvertToInternalUnits(120, UnitTypeId.Millimeters);

    // Flattens every loop to the level elevation, optionally snaps straight segments onto wall
    // chains, merges collinear overlaps with the lines already on the divider view and places the
    // result as space separation lines. Returns the ids of the placed lines.
    public static IReadOnlyList<ElementId> StampDedupedPerimeters(
        Document doc,
        Level level,
        Phase phase,
        bool regenerate,
        IReadOnlyList<CurveLoop> allLoops,
        IReadOnlyList<SnapWall> snapWalls,          // <— walls to build chains from, optional
        bool snapToWallCentreLine)                  // <— snap toggle
    {
        var placedIds = new List<ElementId>();
        if (allLoops.Count == 0) return placedIds;

        var view = GetOrCreatePlanViewForLevel(doc, level, phase);
        if (view is null) return placedIds;

        // Pre-build chain geometry once.
        var chains = (snapWalls is { Count: > 0 })
                     ? BuildChains(snapWalls)
                     : (IReadOnlyList<SnapWallChain>?)null;

        // Collect candidate lines from every loop, flattened to the level Z. Each straight candidate
        // is snapped before the merge so the collinear pass sees the snapped geometry.
        var rawNew = new List<Line>();
        var passthrough = new List<Curve>();
        int segmentCount = 0;
        foreach (var loop in allLoops)
        {
            var flattened = ProjectLoopToZ(loop, level.Elevation);
            // A loop that could not be flattened is skipped entirely and does not stop the other
            // loops.
            if (flattened is null) continue;
            foreach (var curve in flattened)
            {
                segmentCount++;
                if (curve is not Line line) { passthrough.Add(curve); continue; }
                // The snap tolerance passed here is three times DedupTol, about 30 mm.
                var snapped = (snapToWallCentreLine && chains is { Count: > 0 })
                              ? SnapToWallCenterline(line, chains, DedupTol * SnapToleranceMultiplier)
                              : line;
                // A null result means the snapped segment collapsed to a point, so it is dropped.
                if (snapped is not null) rawNew.Add(snapped);
            }
        }

        // Pull existing boundary lines currently on the Divider view so newly drawn lines don't
        // duplicate what is already there.
        var existing = ExistingDividerLinesOnLevel(doc, view, level.Elevation);

        var merged = new List<Curve>();
        // Only straight lines take part in the collinear merge against existing lines. Arcs and
        // tessellated curves go through DedupExact and are not checked against the view.
        merged.AddRange(MergeCollinear(rawNew, existing, level.Elevation));
        merged.AddRange(DedupExact(passthrough));

        if (merged.Count == 0) return placedIds;

        var z = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, level.Elevation));
        var sketch = SketchPlane.Create(doc, z);
        var array = new CurveArray();
        foreach (var c in merged) array.Append(c);

        // NewSpaceBoundaryLines takes the whole array in one batch. If it throws, none of the
        // returned ids cover the rejected batch.
        try
        {
            foreach (ModelCurve mc in doc.Create.NewSpaceBoundaryLines(sketch, array, view))
                placedIds.Add(mc.Id);
        }
        catch (Exception)
        {
            // Some geometry can reject the batch; whatever was placed is returned.
        }

        // Callers placing several levels can pass false and regenerate once at the end.
        if (regenerate) doc.Regenerate();
        return placedIds;
    }

    // Walks every straight Line currently owned by the divider view's space separation elements
    // and flattens each onto the given Z. Non-line curves are skipped.
    private static List<Line> ExistingDividerLinesOnLevel(
        Document doc, View view, double z)
    {
        var existing = new List<Line>();
        var cats = new FilteredElementCollector(doc, view.Id)
            .OfCategory(BuiltInCategory.OST_MEPSpaceSeparationLines)
            .WhereElementIsNotElementType()
            .Cast<CurveElement>();
        foreach (var ce in cats)
        {
            // Only straight lines are compared. Arcs already on the view never stop a new straight
            // line from being placed.
            if (ce.GeometryCurve is Line l)
                existing.Add(Line.CreateBound(
                    new XYZ(l.GetEndPoint(0).X, l.GetEndPoint(0).Y, z),
                    new XYZ(l.GetEndPoint(1).X, l.GetEndPoint(1).Y, z)));
        }
        return existing;
    }

    // Groups lines that lie along the same infinite axis, unions the intervals covered by the new
    // lines and by the existing lines on each axis, and emits the parts of the new cover that no
    // existing line already covers. Directions are normalised once per line so lines that arrived
    // in opposite directions fall into the same group.
    private static List<Curve> MergeCollinear(
        IReadOnlyList<Line> newLines, IReadOnlyList<Line> existingLines, double z)
    {
        // For each axis group: direction, anchor, and the covered intervals along the axis,
        // split into new-derived and existing-derived lists.
        List<(XYZ dir, XYZ anchor, List<(double t0, double t1)> newCover, List<(double t0, double t1)> existingCover)>
            groups = new();

        void AddLine(Line line, bool isExisting)
        {
            var p0 = line.GetEndPoint(0);
            var p1 = line.GetEndPoint(1);
            XYZ rawDir = p1 - p0;
            if (rawDir.GetLength() < MinSegmentLength) return;
            rawDir = rawDir.Normalize();
            // Canonical axis direction: first prefer east (X > 0), vertical lines → north (Y > 0).
            if (rawDir.X < -DirectionEpsilon
                || (Math.Abs(rawDir.X) <= DirectionEpsilon && rawDir.Y < 0))
                rawDir = rawDir.Negate();

            // The anchor is the point on the axis nearest the world origin, so any two collinear
            // lines give the same anchor whatever their endpoints. Example: for direction (1,0,0)
            // and p0 = (3,2,0), the anchor is (0,2,0).
            var anchor = p0 - rawDir.Multiply(p0.DotProduct(rawDir));   // foot-of-perp from world origin
            double t0 = p0.DotProduct(rawDir);
            double t1 = p1.DotProduct(rawDir);
            // Intervals must satisfy t0 <= t1, because both the union and the subtraction assume
            // it.
            if (t0 > t1) { double swap = t1; t1 = t0; t0 = swap; }

            var existing = groups.FirstOrDefault(g =>
                g.dir.DotProduct(rawDir) > CollinearDotThreshold            // same axis
                && g.anchor.DistanceTo(anchor) < DedupTol);                 // effectively same line

            // A default value tuple has null lists, which is how a missing group is told apart
            // from a found one.
            if (existing.newCover is null)
            {
                existing = (rawDir, anchor, new List<(double, double)>(), new List<(double, double)>());
                groups.Add(existing);
            }

            (isExisting ? existing.existingCover : existing.newCover).Add((t0, t1));
        }

        foreach (var l in newLines) AddLine(l, isExisting: false);
        foreach (var l in existingLines) AddLine(l, isExisting: true);

        var emitted = new List<Curve>();
        foreach (var (dir, anchor, newCover, existingCover) in groups)
        {
            // New lines are unioned before the subtraction, so duplicates from neighbouring
            // perimeters become one span.
            var newUnion = UnionIntervals(newCover);
            var existUnion = UnionIntervals(existingCover);
            foreach (var seg in SubtractIntervals(newUnion, existUnion))
                EmitInterval(emitted, anchor, dir, seg.t0, seg.t1, z);
        }
        return emitted;
    }

    // Merges overlapping/adjacent [t0,t1] intervals (within DedupTol) into a single
    // non-overlapping cover, sorted by start.
    private static List<(double t0, double t1)> UnionIntervals(List<(double t0, double t1)> intervals)
    {
        var merged = new List<(double t0, double t1)>();
        if (intervals.Count == 0) return merged;

        // This sorts the caller's list in place. The merge loop needs the intervals ordered by
        // start.
        intervals.Sort((a, b) => a.t0.CompareTo(b.t0));
        double curT0 = intervals[0].t0;
        double curT1 = intervals[0].t1;
        foreach (var iv in intervals.Skip(1))
        {
            double a = iv.t0, b = iv.t1;
            // Intervals that touch or have a gap within DedupTol are joined. Example: [0,5] and
            // [5.02,8] become [0,8] when DedupTol is about 0.033 ft.
            if (a <= curT1 + DedupTol) { curT1 = Math.Max(curT1, b); continue; }
            merged.Add((curT0, curT1));
            curT0 = a; curT1 = b;
        }
        merged.Add((curT0, curT1));
        return merged;
    }

    // Returns the parts of every [t0,t1] in A that are not covered by any [t0,t1] in B. Used to
    // skip emitting new divider spans the existing Divider view already covers.
    private static IEnumerable<(double t0, double t1)> SubtractIntervals(
        List<(double t0, double t1)> a, List<(double t0, double t1)> b)
    {
        foreach (var ev in a)
        {
            double aT0 = ev.t0, aT1 = ev.t1;
            double cursor = aT0;
            foreach (var bv in b)
            {
                double bT0 = bv.t0, bT1 = bv.t1;
                // B intervals that end before the cursor or start after A's end are skipped.
                // Overlaps within DedupTol count as no overlap, so slivers thinner than the
                // tolerance are never cut out.
                if (bT1 <= cursor + DedupTol || bT0 >= aT1 - DedupTol) continue;
                // The gap before this B interval is still uncovered, so it is emitted. Example: A
                // = [0,10] and B = [4,6] yield [0,4], and the loop then continues from 6.
                if (bT0 > cursor + DedupTol) yield return (cursor, bT0);
                cursor = Math.Max(cursor, bT1);
                // This relies on B being sorted and non-overlapping, which UnionIntervals
                // guarantees. Once A is covered, the later B intervals cannot matter.
                if (cursor >= aT1 - DedupTol) break;
            }
            // The tail after the last B interval is emitted only if it is longer than DedupTol.
            // Example: A = [0,10] and B = [4,6] yield a final [6,10].
            if (aT1 - cursor > DedupTol) yield return (cursor, aT1);
        }
    }

    // Projects a (t0,t1) interval on the shared (anchor, direction) axis into a Revit Line
    // bounded at the given Z.
    private static void EmitInterval(
        List<Curve> into, XYZ anchor, XYZ dir, double t0, double t1, double z)
    {
        if (t1 - t0 < MinSegmentLength) return;
        var p0 = anchor + dir.Multiply(t0);
        var p1 = anchor + dir.Multiply(t1);
        into.Add(Line.CreateBound(
            new XYZ(p0.X, p0.Y, z),
            new XYZ(p1.X, p1.Y, z)));
    }

    // Drops curves whose endpoints + midpoint all match an already kept curve within DedupTol
    // regardless of orientation.
    private static List<Curve> DedupExact(IReadOnlyList<Curve> curves)
    {
        var placedIds = new List<Curve>();
        foreach (var c in curves)
        {
            XYZ c0 = c.GetEndPoint(0), c1 = c.GetEndPoint(1);
            // Comparing the midpoint tells apart two arcs with the same endpoints that bulge to
            // opposite sides.
            XYZ cm = c.Evaluate(MidCurveParameter, true);
            bool dup = placedIds.Any(k =>
            {
                XYZ k0 = k.GetEndPoint(0), k1 = k.GetEndPoint(1);
                // Endpoints are matched in either order, so a reversed copy of a curve counts as a
                // duplicate.
                return (k0.DistanceTo(c0) < DedupTol && k1.DistanceTo(c1) < DedupTol
                     || k0.DistanceTo(c1) < DedupTol && k1.DistanceTo(c0) < DedupTol)
                       && k.Evaluate(MidCurveParameter, true).DistanceTo(cm) < DedupTol;
            });
            if (!dup) placedIds.Add(c);
        }
        return placedIds;
    }

    private static XYZ FlatXY(XYZ p) => new(p.X, p.Y, 0);

    // ---------------------------------------------------------------------
    // Removal
    // ---------------------------------------------------------------------

    // Deletes every space separation line owned by a view whose name starts with
    // "MEP Void Divider Plan". Returns the number deleted.
    public static int DeleteAllStampedDividers(Document doc)
    {
        var placedIds = new HashSet<ElementId>(
            new FilteredElementCollector(doc)
                .OfClass(typeof(ViewPlan))
                .Cast<ViewPlan>()
                .Where(v => !v.IsTemplate && v.Name.StartsWith(DividerViewPrefix, StringComparison.Ordinal))
                .Select(v => v.Id));
        if (placedIds.Count == 0) return 0;

        var toDelete = new FilteredElementCollector(doc)
            .OfCategory(BuiltInCategory.OST_MEPSpaceSeparationLines)
            .WhereElementIsNotElementType()
            .Where(e => e.OwnerViewId != ElementId.InvalidElementId
                        && placedIds.Contains(e.OwnerViewId))
            .Select(e => e.Id)
            .ToList();

        if (toDelete.Count > 0)
            doc.Delete(toDelete);
        return toDelete.Count;
    }

    // ---------------------------------------------------------------------
    // View helpers
    // ---------------------------------------------------------------------

    // Returns an existing floor plan named "MEP Void Divider Plan" for the target level or creates
    // one. Reusing the same view across runs keeps the divider lines together in one view.
    private static ViewPlan? GetOrCreatePlanViewForLevel(Document doc, Level level, Phase phase)
    {
        var existing = new FilteredElementCollector(doc)
            .OfClass(typeof(ViewPlan))
            .Cast<ViewPlan>()
            .FirstOrDefault(v =>
                !v.IsTemplate
                && v.GenLevel?.Id == level.Id
                && v.Name.StartsWith(DividerViewPrefix, StringComparison.Ordinal));

        if (existing != null)
        {
            // A reused view is moved to the requested phase so the new lines land in the same
            // phase as the spaces.
            SetViewPhase(existing, phase);
            return existing;
        }

        var floorPlanType = new FilteredElementCollector(doc)
            .OfClass(typeof(ViewFamilyType))
            .Cast<ViewFamilyType>()
            .FirstOrDefault(vft => vft.ViewFamily == ViewFamily.FloorPlan);
        if (floorPlanType is null) return null;

        var view = ViewPlan.Create(doc, floorPlanType.Id, level.Id);
        SetViewPhase(view, phase);
        try
        {
            // The element id in the name keeps it unique when two levels round to the same
            // millimetre elevation.
            view.Name = $"{DividerViewPrefix} @{UnitUtils.ConvertFromInternalUnits(level.Elevation, UnitTypeId.Millimeters):F0}mm " +
                        $"[{view.Id.Value}]";
        }
        catch { /* duplicate or invalid name — keep the Revit default */ }
        return view;
    }

    // Sets a view's phase when the parameter is writable and differs.
    private static void SetViewPhase(View view, Phase phase)
    {
        var p = view.get_Parameter(BuiltInParameter.VIEW_PHASE);
        if (p is not null && !p.IsReadOnly && p.AsElementId() != phase.Id)
            p.Set(phase.Id);
    }

    // ---------------------------------------------------------------------
    // Loop flattening
    // ---------------------------------------------------------------------

    private static CurveLoop? ProjectLoopToZ(CurveLoop loop, double z)
    {
        // Lines are flattened directly and horizontal arcs stay arcs; any other curve is
        // tessellated into flattened line segments. Returns null if the loop can't be rebuilt.
        try
        {
            var flat = new CurveLoop();
            foreach (var c in loop)
            {
                switch (c)
                {
                    // Arc derives from Curve, not Line, so this guard never excludes anything.
                    // Straight lines are flattened by their endpoints.
                    case Line l when c is not Arc:
                        flat.Append(Line.CreateBound(Flat(l.GetEndPoint(0), z), Flat(l.GetEndPoint(1), z)));
                        continue;
                    case Arc a when IsHorizontal(a):
                        // The arc is rebuilt through its flattened ends and mid-parameter point.
                        // Normalized 0.5 is the midpoint of the arc.
                        flat.Append(Arc.Create(Flat(a.GetEndPoint(0), z), Flat(a.GetEndPoint(1), z), Flat(a.Evaluate(0.5, true), z)));
                        break;
                    default:
                    {
                        XYZ? prev = null;
                        foreach (var pt in c.Tessellate())
                        {
                            var p = Flat(pt, z);
                            // Coincident tessellation points are skipped because CreateBound
                            // rejects zero-length lines.
                            if (prev is not null && !prev.IsAlmostEqualTo(p))
                                flat.Append(Line.CreateBound(prev, p));
                            prev = p;
                        }
                        break;
                    }
                }
            }
            return flat;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static XYZ Flat(XYZ p, double z) => new(p.X, p.Y, z);

    // A horizontal arc has a (nearly) vertical normal.
    private static bool IsHorizontal(Arc arc) => Math.Abs(arc.Normal.Z) > ParallelDotThreshold;

    // ---------------------------------------------------------------------
    // Chain-only "snap to wall centre-line" path
    // ---------------------------------------------------------------------

    // A wall centreline with its half-width and top elevation, used as a snap target.
    public sealed record SnapWall(Curve Centerline, double HalfWidth, double TopZ);

    // A run of collinear wall centrelines that share an axis and half-width, with the
    // extent [MinT, MaxT] they cover along Dir.
    public sealed record SnapWallChain(XYZ Dir, XYZ Anchor, double HalfWidth, double MinT, double MaxT);

    // Groups straight wall centrelines that lie along the same axis (within DedupTol) with matching
    // half-width into chains. Each chain keeps the direction, anchor, half-width and the
    // min/max projection of its walls.
    public static IReadOnlyList<SnapWallChain> BuildChains(IReadOnlyList<SnapWall> walls)
    {
        // Group by canonical direction + anchor + half-width.
        var groups = new List<(XYZ dir, XYZ anchor, double half, List<(double t0, double t1)> tInterval)>();
        foreach (var w in walls)
        {
            if (w.Centerline is not Line line) continue;
            var p0 = FlatXY(line.GetEndPoint(0));
            var p1 = FlatXY(line.GetEndPoint(1));
            var dir = (p1 - p0);
            if (dir.GetLength() < MinSegmentLength) continue;
            dir = dir.Normalize();
            if (dir.X < -DirectionEpsilon
                || (Math.Abs(dir.X) <= DirectionEpsilon && dir.Y < 0))
                dir = dir.Negate();

            var anchor = p0 - dir.Multiply(p0.DotProduct(dir));     // foot-of-perp from world origin
            double t0 = p0.DotProduct(dir);
            double t1 = p1.DotProduct(dir);
            if (t0 > t1) { double swap = t1; t1 = t0; t0 = swap; }

            // Walls join a chain only if they are collinear and their half-widths are within 5 mm.
            // Example: a 200 mm wall and a 100 mm wall on one axis form two chains.
            var existing = groups.FirstOrDefault(g =>
                g.dir.DotProduct(dir) > CollinearDotThreshold
                && g.anchor.DistanceTo(anchor) < DedupTol
                && Math.Abs(g.half - w.HalfWidth) < HalfWidthTol);

            if (existing.tInterval is null)
            {
                existing = (dir, anchor, w.HalfWidth, new List<(double, double)>());
                groups.Add(existing);
            }

            existing.tInterval.Add((t0, t1));
        }

        // The chain extent is the overall min and max of its walls. Gaps between walls along the
        // axis are treated as covered.
        return groups.Select(g => new SnapWallChain(
            g.dir, g.anchor, g.half,
            g.tInterval.Min(i => i.Item1),
            g.tInterval.Max(i => i.Item2))).ToList();
    }


    // Moves a segment onto the axis of the nearest parallel wall chain whose band contains it.
    // Returns the segment unchanged when no chain matches, or null when the snapped segment
    // would be too short.
    private static Line? SnapToWallCenterline(Line seg, IReadOnlyList<SnapWallChain> chains, double tol)
    {
        var segZ = seg.GetEndPoint(0).Z;
        var sp0 = FlatXY(seg.GetEndPoint(0));
        var sp1 = FlatXY(seg.GetEndPoint(1));
        // A zero-length segment has no direction to normalise. Segments this short are expected to
        // be filtered out earlier.
        var segDir = (sp1 - sp0).Normalize();

        SnapWallChain? match = null;
        double bestPerpOffset = double.MaxValue;
        double bestOverhang = double.MaxValue;
        double bestT0 = 0, bestT1 = 0;

        foreach (var chain in chains)
        {
            // Roughly parallel.
            if (Math.Abs(segDir.DotProduct(chain.Dir)) < ParallelDotThreshold) continue;
            // Perp is the distance from the segment's axis to the chain axis, measured at the
            // segment's first point.
            double perp = (sp0 - chain.Dir.Multiply(sp0.DotProduct(chain.Dir)))
                          .DistanceTo(chain.Anchor);
            double finishAllowance = chain.HalfWidth + FinishAllowance;   // finish thickness + construction tolerance
            // Example: for a 100 mm half-width, segments up to 220 mm off the centreline fall
            // within the band.
            if (perp > finishAllowance) continue;

            double s0 = sp0.DotProduct(chain.Dir), s1 = sp1.DotProduct(chain.Dir);
            double sMin = Math.Min(s0, s1), sMax = Math.Max(s0, s1);
            double overlapEnd = Math.Min(sMax, chain.MaxT);
            double overlapStart = Math.Max(sMin, chain.MinT);
            if (overlapEnd - overlapStart < MinSegmentLength) continue;

            // Overhang is how far the segment extends past the chain extent, taking the larger of
            // the two ends.
            double overhang = Math.Max(Math.Max(chain.MinT - sMin, sMax - chain.MaxT), 0);
            if (overhang > SnapOverhangAllowance) continue;

            // The nearest chain wins. Chains at an equal distance are decided by the smaller
            // overhang.
            if (perp < bestPerpOffset - DirectionEpsilon
                || (Math.Abs(perp - bestPerpOffset) < DirectionEpsilon && overhang < bestOverhang))
            {
                match = chain; bestPerpOffset = perp; bestOverhang = overhang;
                // The original projections are kept, so the snapped line keeps its length and
                // orientation and only moves sideways.
                bestT0 = s0; bestT1 = s1;
            }
        }

        if (match is null) return seg;     // no chain to snap to

        if (bestOverhang > SnapOverhangAllowance) return seg;   // redundant safety check

        var a = match.Anchor + match.Dir.Multiply(bestT0);
        var b = match.Anchor + match.Dir.Multiply(bestT1);
        if (a.DistanceTo(b) < MinSegmentLength) return null;   // collapses to a point — refuse

        // The segment's own Z is restored because the chain geometry was computed at Z = 0.
        return Line.CreateBound(new XYZ(a.X, a.Y, segZ), new XYZ(b.X, b.Y, segZ));
    }

    // Places the given straight curves, flattened to the level elevation, as space separation
    // lines on the level's divider view. Returns the ids of the placed lines.
    public static IReadOnlyList<ElementId> StampSurrogateLines(
        Document doc, Level level, Phase phase, IReadOnlyList<Curve> curves)
    {
        var placedIds = new List<ElementId>();
        if (curves.Count == 0) return placedIds;

        var view = GetOrCreatePlanViewForLevel(doc, level, phase);
        if (view is null) return placedIds;

        double z = level.Elevation;
        var curveArray = new CurveArray();
        int nSegments = 0;
        foreach (var curve in curves)
        {
            if (curve is not Line line) continue;
            var a = Flat(line.GetEndPoint(0), z);
            var b = Flat(line.GetEndPoint(1), z);
            // Segments shorter than 10 mm are dropped before the batch, because they are too short
            // to place.
            if (a.DistanceTo(b) < MinSegmentLength) continue;
            curveArray.Append(Line.CreateBound(a, b));
            nSegments++;
        }
        if (nSegments == 0) return placedIds;

        var plane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, z));
        var sketch = SketchPlane.Create(doc, plane);

        try
        {
            foreach (ModelCurve mc in doc.Create.NewSpaceBoundaryLines(sketch, curveArray, view))
                placedIds.Add(mc.Id);
        }
        catch (Exception)
        {
            // The batch can be rejected; whatever was placed is returned.
        }

        // Unlike StampDedupedPerimeters, this always regenerates the document.
        doc.Regenerate();
        return placedIds;
    }
}
