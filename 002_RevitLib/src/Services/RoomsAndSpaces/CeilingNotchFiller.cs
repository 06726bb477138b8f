/*
 * Fills small inward corners and narrow edge pockets in a ceiling's plan outline, working in
 * Clipper2 integer coordinates at 10,000 units per foot. Fill converts the Revit loops with
 * ToPaths and unions them. A first pass closes sharp inward corners with parallelograms, and a
 * second pass fills the gaps left by a morphological closing. Each candidate passes size limits
 * and an Overlaps check against the other footprints before it is merged into the shared work
 * outline. Holes are cut back at the end, a loss check can revert to the input, and ToLoops
 * rebuilds line-only CurveLoops.
 */
using Autodesk.Revit.DB;
using Clipper2Lib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RevitLib.Services.RoomsAndSpaces;

public static class CeilingNotchFiller
{
    const double MmPerFoot             = 304.8;
    /// <summary>
    /// Areas below 100 mm² count as numerical crumbs throughout: ignored patches, tolerated overlap
    /// and tolerated loss.
    /// </summary>
    const double AreaNoiseFloorMm2     = 100.0;
    const double SquareMetersPerSquareFoot = 0.09290304;

    /// <summary>
    /// Both legs of a filled corner must be at most this long, and half of it is the dilation
    /// radius of the pocket pass; zero or less disables filling.
    /// </summary>
    public static double MaxNotchSizeMm  { get; } = 600;
    public static double MaxNotchAreaMm2 { get; } = 1_000_000;

    /// <summary>
    /// One unit is 0.0001 ft, about 0.03 mm, so 600 mm scales to about 19,685 units.
    /// </summary>
    const double ClipperUnitsPerFoot = 10000;

    public static IReadOnlyList<CurveLoop> Fill(
        IReadOnlyList<CurveLoop> ceilingLoops,
        IReadOnlyList<CurveLoop> otherFootprints,
        string label,
        Action<string> trace = null)
    {
        trace ??= _ => { };
        // Every early exit returns the same list instance that was passed in.
        if (MaxNotchSizeMm <= 0 || ceilingLoops.Count == 0) return ceilingLoops;

        var footprint = Clipper.Union(ToPaths(ceilingLoops), FillRule.NonZero);
        if (footprint.Count == 0) return ceilingLoops;

        var others = otherFootprints.Count > 0
            ? Clipper.Union(ToPaths(otherFootprints), FillRule.NonZero)
            : new Paths64();

        // Positive-area outlines are outers; the others are holes, reversed so they can be
        // subtracted from the filled outers at the end.
        var outers = new Paths64();
        var holes  = new Paths64();
        foreach (var p in footprint)
            if (Clipper.Area(p) > 0) outers.Add(p);
            else
            {
                var hole = new Path64(p);
                hole.Reverse();
                holes.Add(hole);
            }

        if (outers.Count == 0) return ceilingLoops;

        var notchLen   = LenScaled(MaxNotchSizeMm);
        var notchArea  = AreaScaled(MaxNotchAreaMm2);
        var crumbArea  = AreaScaled(AreaNoiseFloorMm2);
        var epsLen     = EpsScaled(2);

        int filled = 0, rejected = 0;

        // work holds only the outers and grows as fills are unioned in; holes stay out of it until
        // the end.
        Paths64 work = outers;

        // Iterates a snapshot because work is reassigned inside the loop, and vertices come from
        // the simplified original outer rather than from the updated work.
        foreach (var outer in work.ToList())
        {
            if (Clipper.Area(outer) <= 0) continue;

            var outerPaths = new Paths64 { outer };
            // A 2 mm simplify removes near-collinear vertices so a corner's neighbours are true
            // corner points; a polygon with fewer than four vertices has no inward corner.
            var simplified = Clipper.SimplifyPaths(outerPaths, epsLen, true)[0];
            int n = simplified.Count;
            if (n < 4) continue;

            for (int i = 0; i < n; i++)
            {
                Point64 a = simplified[(i - 1 + n) % n];
                Point64 b = simplified[i];
                Point64 c = simplified[(i + 1) % n];

                // On a positive-area outline a negative cross product is a turn against the
                // winding, an inward corner; convex and straight corners are skipped.
                double cross = (b.X - a.X) * (c.Y - b.Y) - (b.Y - a.Y) * (c.X - b.X);
                if (cross >= 0) continue;

                double lenIn  = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                double lenOut = Math.Sqrt((c.X - b.X) * (c.X - b.X) + (c.Y - b.Y) * (c.Y - b.Y));
                if (lenIn  > notchLen) continue;
                if (lenOut > notchLen) continue;
                // |cross| equals lenIn·lenOut·sin θ, so only turns between 30° and 150° remain,
                // dropping shallow kinks and near-reversals.
                if (Math.Abs(cross) < 0.5 * lenIn * lenOut) continue;

                // Completes the corner to the parallelogram a, b, c, a+c−b; for a 500 × 500 mm
                // square notch this is the 0.25 m² square that closes it.
                var patch = new Path64
                {
                    a,
                    b,
                    c,
                    new Point64(a.X + c.X - b.X, a.Y + c.Y - b.Y),
                };
                var patchPaths = new Paths64 { patch };
                // Only the part not yet covered by work is measured and merged, so patches from
                // neighbouring corners never add area twice.
                var patchOnly  = Clipper.Difference(patchPaths, work, FillRule.NonZero);
                double patchArea = patchOnly.Sum(p => Math.Abs(Clipper.Area(p)));
                if (patchArea < crumbArea) continue;
                if (patchArea > notchArea)
                {
                    rejected++;
                    trace($"    {label}: corner notch at ({MmOf(b.X):F0},{MmOf(b.Y):F0})mm REJECTED " +
                          $"(area {ToM2(patchArea):F2}m² > limit)");
                    continue;
                }
                if (Overlaps(patchOnly, others, crumbArea))
                {
                    rejected++;
                    trace($"    {label}: corner notch at ({MmOf(b.X):F0},{MmOf(b.Y):F0})mm REJECTED " +
                          $"(overlaps another ceiling)");
                    continue;
                }

                work = Clipper.Union(work, patchOnly, FillRule.NonZero);
                filled++;
                trace($"    {label}: corner notch FILLED at ({MmOf(b.X):F0},{MmOf(b.Y):F0})mm " +
                      $"~{MmOf((long)lenIn):F0}×{MmOf((long)lenOut):F0}mm");
            }
        }

        // Phase 2: edge pockets — the gaps between the work and its closing (dilate, then erode).
        double dilate = notchLen / 2;
        // Growing by 300 mm and shrinking back seals gaps up to about 600 mm wide, and subtracting
        // work leaves only those gaps. Miter joins keep square corners square, and the gaps are
        // computed once, so fills made in this loop create no new candidates.
        var hulled = Clipper.SimplifyPaths(
            Clipper.Difference(
                Clipper.InflatePaths(
                    Clipper.InflatePaths(work, dilate, JoinType.Miter, EndType.Polygon, 4, 0),
                    -dilate, JoinType.Miter, EndType.Polygon, 4, 0),
                work, FillRule.NonZero),
            epsLen, true);
        foreach (var pocket in hulled)
        {
            double pocketArea = Math.Abs(Clipper.Area(pocket));
            if (pocketArea < crumbArea) continue;

            // The centre is a plain vertex average used only for the trace position; w and h are
            // the axis-aligned bounding box.
            double cx = pocket.Average(p => p.X);
            double cy = pocket.Average(p => p.Y);
            double w  = pocket.Max(p => p.X) - pocket.Min(p => p.X);
            double h  = pocket.Max(p => p.Y) - pocket.Min(p => p.Y);
            string place = $"at ({MmOf((long)cx):F0},{MmOf((long)cy):F0})mm {MmOf((long)w):F0}×{MmOf((long)h):F0}mm, {ToM2(pocketArea):F2}m²";

            // A bite must fit within the notch size in at least one axis.
            if (h > notchLen && w > notchLen)
            {
                trace($"    {label}: edge pocket {place} SKIPPED (not a bite — wider than {MaxNotchSizeMm:F0}mm in both axes)");
                continue;
            }

            // Under 10% of the bounding box marks a thin sliver, e.g. a 590 × 590 mm box holding
            // only 20,000 mm² of area.
            if (pocketArea < 0.1 * w * h)
            {
                trace($"    {label}: edge pocket {place} SKIPPED (hairline — {(AreaNoiseFloorMm2 * pocketArea / (w * h)):F1}% of its bounding box)");
                continue;
            }

            if (pocketArea > notchArea)
            {
                rejected++;
                trace($"    {label}: edge pocket {place} REJECTED (area > limit)");
                continue;
            }

            var pocketPath = new Paths64 { pocket };

            if (Overlaps(pocketPath, others, crumbArea))
            {
                rejected++;
                trace($"    {label}: edge pocket {place} REJECTED (overlaps another ceiling)");
                continue;
            }

            work = Clipper.Union(work, new Paths64 { pocket }, FillRule.NonZero);
            filled++;
            trace($"    {label}: edge pocket FILLED {place}");
        }

        // With no fills the input is returned even when candidates were rejected, so unchanged
        // ceilings carry no Clipper rounding.
        if (filled == 0)
        {
            if (rejected > 0)
                trace($"    {label}: no notches filled ({rejected} rejected)");
            return ceilingLoops;
        }

        // Subtracting the reversed holes restores the original openings and removes any fill that
        // reached into them.
        Paths64 finalWork = holes.Count > 0
            ? Clipper.Difference(work, holes, FillRule.NonZero)
            : work;
        finalWork = Clipper.SimplifyPaths(finalWork, epsLen, true);

        // The filled result must keep the original footprint, allowing a small simplify tolerance.
        double epsilonFudge = 3.0;
        // Shrinking the original footprint by 3 mm first tolerates edges that simplification moved
        // slightly; original area still outside the result beyond the crumb limit means real
        // ceiling was lost.
        double lostArea = Clipper.Difference(
            Clipper.InflatePaths(footprint, -EpsScaled(epsilonFudge), JoinType.Miter, EndType.Polygon, 4, 0),
            finalWork, FillRule.NonZero).Sum(p => Math.Abs(Clipper.Area(p)));
        if (lostArea > crumbArea)
        {
            trace($"    {label}: SAFETY REVERT — filled result lost {ToM2(lostArea):F4}m² of the " +
                  $"original footprint; returning input unchanged");
            return ceilingLoops;
        }

        // Signed sums, so holes count negatively and the traced figures are net areas.
        double beforeSum = footprint.Sum(p => Clipper.Area(p));
        double afterSum  = finalWork.Sum(p => Clipper.Area(p));
        trace($"    {label}: {filled} notch(es) filled, {rejected} rejected, " +
              $"{ToM2(beforeSum):F2}m² → {ToM2(afterSum):F2}m²");

        var outLoops = ToLoops(finalWork);
        // If every path collapses below three points, the input is returned instead.
        return outLoops.Count > 0 ? outLoops : ceilingLoops;
    }

    /// <summary>
    /// Overlap counts only above the crumb area, so shared edges and rounding slivers do not block
    /// a fill.
    /// </summary>
    static bool Overlaps(Paths64 patch, Paths64 others, double crumb)
    {
        if (others.Count == 0) return false;
        var overlap = Clipper.Intersect(patch, others, FillRule.NonZero);
        double area = overlap.Sum(p => Math.Abs(Clipper.Area(p)));
        return area > crumb;
    }

    static double LenScaled(double mm)  => mm / MmPerFoot * ClipperUnitsPerFoot;
    static double EpsScaled(double mm)  => mm / MmPerFoot * ClipperUnitsPerFoot;
    /// <summary>
    /// Areas scale by the square of the length factor, 1 ft² being 10⁸ units², so 100 mm² becomes
    /// about 107,639 units².
    /// </summary>
    static double AreaScaled(double mm2)=> mm2 / (MmPerFoot * MmPerFoot) * ClipperUnitsPerFoot * ClipperUnitsPerFoot;
    static double MmOf(long scaled)     => (double)scaled / ClipperUnitsPerFoot * MmPerFoot;
    /// <summary>
    /// Dividing by 10⁸ gives square feet, which are then converted to square metres.
    /// </summary>
    static double ToM2(double scaledArea) => scaledArea / 1e8 * SquareMetersPerSquareFoot;

    /// <summary>
    /// Each curve adds all its points except the last, because the next curve starts there: a Line
    /// adds only its start point, other curves use Revit tessellation. Z is dropped and loops under
    /// three points are skipped.
    /// </summary>
    static Paths64 ToPaths(IReadOnlyList<CurveLoop> loops)
    {
        var paths = new Paths64();
        foreach (var loop in loops)
        {
            var path = new Path64();
            foreach (var curve in loop)
            {
                if (curve is Line line)
                {
                    AddPoint(path, line.GetEndPoint(0));
                    continue;
                }

                var pts = curve.Tessellate();
                for (int i = 0; i < pts.Count - 1; i++)
                    AddPoint(path, pts[i]);
            }
            if (path.Count >= 3)
                paths.Add(path);
        }
        return paths;
    }

    internal static void AddPoint(Path64 path, XYZ p)
    {
        // Rounds to the nearest unit, 0.0001 ft.
        path.Add(new Point64(
            (long)Math.Round(p.X * ClipperUnitsPerFoot),
            (long)Math.Round(p.Y * ClipperUnitsPerFoot)));
    }

    /// <summary>
    /// Rebuilds loops at Z = 0, dropping points within 3 mm of the previously kept one and trailing
    /// points within 3 mm of the first, then closes each polygon of three or more points with
    /// lines; outer and hole paths are both returned.
    /// </summary>
    static List<CurveLoop> ToLoops(Paths64 paths)
    {
        var result = new List<CurveLoop>();
        const double DedupFt = 0.00984251968503937; // 3 mm
        foreach (var path in paths)
        {
            var pts = new List<XYZ>();
            foreach (var pt in path)
            {
                var p = new XYZ(pt.X / ClipperUnitsPerFoot, pt.Y / ClipperUnitsPerFoot, 0);
                if (pts.Count == 0 || pts[pts.Count - 1].DistanceTo(p) >= DedupFt)
                    pts.Add(p);
            }
            while (pts.Count >= 3 && pts[0].DistanceTo(pts[pts.Count - 1]) < DedupFt)
                pts.RemoveAt(pts.Count - 1);
            if (pts.Count < 3) continue;

            var loop = new CurveLoop();
            for (int i = 0; i < pts.Count; i++)
                loop.Append(Line.CreateBound(pts[i], pts[(i + 1) % pts.Count]));
            result.Add(loop);
        }
        return result;
    }
}
