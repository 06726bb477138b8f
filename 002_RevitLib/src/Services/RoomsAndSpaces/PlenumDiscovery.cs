using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// Collect-first plenum discovery. For every ceiling it gathers a top-face probe grid and casts
/// a vertical ray up to structure from each probe. ResolveCap then clusters the hit heights, so
/// a probe that leaks through to a much higher structure does not exaggerate the plenum.
/// </summary>
public static class PlenumDiscovery
{
    private static readonly double GridSpacing = RoomsAndSpacesFunctions.MmToInternal(1000);
    private static readonly double Nudge = RoomsAndSpacesFunctions.MmToInternal(3);

    /// <summary>
    /// A jump of at least this much between consecutive sorted hit heights starts a new cluster.
    /// </summary>
    private static readonly double LeakGapThreshold = RoomsAndSpacesFunctions.MmToInternal(1500);

    /// <summary>Default maximum ceiling tilt used by IsNearVertical.</summary>
    public const double DefaultMaxCeilingTiltDeg = 30;

    /// <summary>Margin past maxCeilingTiltDeg for the top-face grid sampler.</summary>
    private const double SamplerTiltToleranceDeg = 5;

    /// <summary>Hard cap on the tilt the top-face grid sampler accepts.</summary>
    private const double SamplerMaxTiltDeg = 85;

    /// <summary>
    /// MinNearShare is the minimum share of probes for a cluster to be taken as the cap;
    /// MaxLeakShare is the outlier share above which the cap is reported as LeakyCapOutlier.
    /// </summary>
    private const double MinNearShare = 0.2;

    private const double MaxLeakShare = 0.3;

    /// <summary>
    /// Minimum probes required for a cluster verdict. With &lt; 3 probes ResolveCap returns Unverified.
    /// </summary>
    private const int MinProbesForConsensus = 3;

    /// <summary>
    /// Discovers the plenum of every ceiling in the document.
    ///
    /// occupancyPhase: when supplied, each probe point is also looked up against the spaces of
    /// that phase and the space found is stored in PlenumProbe.OccupiedBySpaceId.
    ///
    /// ignoreNearVerticalCeilings: when true, ceilings sloped beyond maxCeilingTiltDeg are skipped.
    ///
    /// treatCeilingsAsStructure: count other ceilings as structure the ray stops at.
    /// </summary>
    public static List<CeilingPlenum> Discover(Document doc, View3D view3D, Phase? occupancyPhase = null, bool ignoreNearVerticalCeilings = true, double maxCeilingTiltDeg = DefaultMaxCeilingTiltDeg, bool treatCeilingsAsStructure = false)
    {
        var ceilings = new FilteredElementCollector(doc)
            .OfCategory(BuiltInCategory.OST_Ceilings)
            .WhereElementIsNotElementType()
            .ToList();
        // Arguments are reordered because this overload takes occupancyPhase last.
        return Discover(doc, view3D, ceilings, ignoreNearVerticalCeilings, maxCeilingTiltDeg, treatCeilingsAsStructure, occupancyPhase);
    }

    /// <summary>
    /// Same pipeline as <see cref="Discover(Document, View3D, Phase, bool, double, bool)"/> but runs it over an
    /// explicit ceiling set instead of the document's own Ceilings-category collection.
    /// </summary>
    public static List<CeilingPlenum> Discover(Document doc, View3D view3D, IReadOnlyList<Element> ceilings, bool ignoreNearVerticalCeilings = true, double maxCeilingTiltDeg = DefaultMaxCeilingTiltDeg, bool treatCeilingsAsStructure = false, Phase? occupancyPhase = null)
    {

        // Skip near-vertical ceilings.
        if (ignoreNearVerticalCeilings)
            ceilings = ceilings.Where(c => !IsNearVertical(c, maxCeilingTiltDeg)).ToList();

        ReferenceIntersector intersector = BuildUpwardIntersector(view3D, treatCeilingsAsStructure);
        var wallIndex = new WallFootprintIndex(doc, GridSpacing);

        // Minimum top-face normal Z accepted by the grid sampler.
        double ceilingUnderneathZ = TopFaceNormalZFor(maxCeilingTiltDeg);

        List<CeilingPlenum> resultList = new(ceilings.Count);

        foreach (var ceilingElement in ceilings)
        {
            IReadOnlyList<XYZ> gridPts = RoomsAndSpacesFunctions.GetTopFaceGridPoints(ceilingElement, GridSpacing, ceilingUnderneathZ);
            // No top-face sample points: record the ceiling without probes.
            if (gridPts.Count == 0)
            {
                resultList.Add(CeilingPlenum.NoProbes(ceilingElement.Id));
                continue;
            }

            int rejected = 0;
            var probes = new List<PlenumProbe>(gridPts.Count);

            foreach (XYZ gridPt in gridPts)
            {
                // Nudge the probe origin to avoid the rays starting within a wall's face or on a ceiling's face.
                var origin = new XYZ(gridPt.X, gridPt.Y, gridPt.Z + Nudge);

                // Drop probes inside a wall footprint.
                if (wallIndex.IsInsideWall(origin))
                {
                    rejected++;
                    continue;
                }

                (double upperZ, ElementId upperId, bool upperIsRoof)? hit = StructureAbove(doc, intersector, gridPt);

                ElementId occupiedBy = ElementId.InvalidElementId;
                // Looking up the space costs one call per probe, so it only runs when a phase is
                // given. The lookup uses the nudged origin, so the probe is tested just above the
                // ceiling top.
                if (occupancyPhase is not null)
                {
                    occupiedBy = ((Element)doc.GetSpaceAtPoint(origin, occupancyPhase))?.Id ?? ElementId.InvalidElementId;
                }
                probes.Add(hit.HasValue
                    ? new PlenumProbe(gridPt, hit.Value.upperZ, hit.Value.upperId, hit.Value.upperIsRoof, occupiedBy)
                    : new PlenumProbe(gridPt, null, ElementId.InvalidElementId, false, occupiedBy));
            }

            // Every grid point fell inside a wall footprint. This is reported apart from NoProbes
            // so Diagnose can count wall-only ceilings separately.
            resultList.Add(probes.Count == 0
                ? CeilingPlenum.AllProbesInWalls(ceilingElement.Id, rejected)
                : BuildPlenum(doc, ceilingElement.Id, probes, rejected));
        }

        return resultList;
    }

    // ---------- plenum cap resolution -------------

    /// <summary>Builds the plenum record of one ceiling from its probes.</summary>
    private static CeilingPlenum BuildPlenum(Document doc, ElementId ceilingId, IReadOnlyList<PlenumProbe> probes, int rejectedInWall)
    {
        // Probes without a hit stay in the record but take no part in finding the cap.
        var hits = probes.Where(p => p.UpperZ.HasValue).ToList();
        // No probe hit structure above.
        if (hits.Count == 0)
            return CeilingPlenum.NoStructureAbove(ceilingId, probes, rejectedInWall);
        
        var (capZ, confidence, outliers) = ResolveCap(hits);
        capZ = GetPlenumCapZ(doc, hits, capZ, outliers);

        return new CeilingPlenum(
            ceilingId,
            probes,
            probes.Min(p => p.Point.Z),
            probes.Max(p => p.Point.Z),
            capZ,
            confidence,
            outliers,
            hits.Select(p => p.UpperId).Distinct().ToList(),
            rejectedInWall);
    }

    /// <summary>
    /// Cap Z resolved from an already collected probe set, or null when no probe hit structure above.
    /// </summary>
    internal static double? CapFromProbes(Document doc, IReadOnlyList<PlenumProbe> probes)
    {
        var hits = probes.Where(p => p.UpperZ.HasValue).ToList();
        if (hits.Count == 0) return null;
        var (capZ, _, outliers) = ResolveCap(hits);
        return GetPlenumCapZ(doc, hits, capZ, outliers);
    }

    /// <summary>
    /// One upward ray from a point, independent of any ceiling. Useful for diagnosing
    /// "why no plenum here" by showing exactly what the ray hit.
    /// Returns null when the ray hits nothing.
    /// </summary>
    internal static PlenumProbe? ProbeAt(Document doc, View3D view3D, XYZ point)
    {
        var hit = StructureAbove(doc, BuildUpwardIntersector(view3D, treatCeilingsAsStructure: false), point);
        return hit.HasValue
            ? new PlenumProbe(point, hit.Value.upperZ, hit.Value.upperId, hit.Value.upperIsRoof, ElementId.InvalidElementId)
            : null;
    }

    // ---------------------------------- functions ---------------------------------

    /// <summary>
    /// Raises the clustered cap to the highest top of a sloped roof or floor hit by a
    /// non-outlier probe.
    /// </summary>
    private static double GetPlenumCapZ(Document doc, IReadOnlyList<PlenumProbe> hits, double capZ, IReadOnlyList<PlenumProbe> outliers)
    {
        // Outliers are excluded by element id, so a roof or floor hit by both a near probe and an
        // outlier probe is dropped from the raise as well.
        var outlierIds = outliers.Select(o => o.UpperId).ToHashSet();

        double HighestTop(Func<Element, double?> topOf) => hits
            .Where(h => !outlierIds.Contains(h.UpperId))
            .Select(h => h.UpperId)
            .Distinct()
            .Select(id => doc.GetElement(id))
            .Select(topOf)
            .Where(z => z.HasValue)
            .Select(z => z!.Value)
            .DefaultIfEmpty(double.NegativeInfinity)
            .Max();

        // A sloped roof reaches higher than where a ray hit it; floors report their top.
        double roof = HighestTop(e => e is RoofBase r && !RoomsAndSpacesFunctions.IsRoofFlat(r, 0.1)
                                            ? RoomsAndSpacesFunctions.GetElementMaxGeometryZ(r, false) : null);
        double floor = HighestTop(e => e is Floor f ? RoomsAndSpacesFunctions.GetElementTopElevation(f) : null);


        // The cap is only ever raised here, never lowered below the clustered value.
        return Math.Max(capZ, Math.Max(roof, floor));
    }

    /// <summary>
    /// Clusters the hit heights of <paramref name="hits"/>:
    ///   - fewer than MinProbesForConsensus → Unverified, cap is the highest hit;
    ///   - a single cluster → Consistent, cap is the highest hit;
    ///   - otherwise the near cluster gives the cap and the other clusters are outliers,
    ///     LeakyCapOutlier when their share exceeds MaxLeakShare, else Approximate.
    /// </summary>    
    private static (double capZ, CapConfidence confidence, IReadOnlyList<PlenumProbe> outliers) ResolveCap(IReadOnlyList<PlenumProbe> hits)
    {
        // Hits are sorted ascending by height, so sorted[^1] is the highest hit and each cluster
        // built below is itself in ascending order.
        var sorted = hits.OrderBy(p => p.UpperZ!.Value).ToList();
        if (sorted.Count < MinProbesForConsensus)
            return (sorted[^1].UpperZ!.Value, CapConfidence.Unverified, Array.Empty<PlenumProbe>());

        // Split into ascending clusters at gaps of at least LeakGapThreshold.
        var groups = new List<List<PlenumProbe>> { new() { sorted[0] } };
        for (int i = 1; i < sorted.Count; i++)
        {
            // The gap is measured between neighbours, not from the cluster's first hit, so a slow
            // ramp of heights with no single jump of LeakGapThreshold stays one cluster however
            // tall it grows.
            if (sorted[i].UpperZ!.Value - sorted[i - 1].UpperZ!.Value >= LeakGapThreshold)
                groups.Add(new List<PlenumProbe>());
            groups[^1].Add(sorted[i]);
        }

        // Single cluster: consistent cap with no outliers.
        if (groups.Count == 1)
            return (sorted[^1].UpperZ!.Value, CapConfidence.Consistent, Array.Empty<PlenumProbe>());

        // Prefer the lowest cluster holding at least MinNearShare of the probes; otherwise
        // take the most-supported cluster (first ascending wins ties).
        int minSupport = Math.Max(2, (int)Math.Ceiling(MinNearShare * sorted.Count));
        // FirstOrDefault walks clusters from lowest to highest, so a low cluster that meets
        // minSupport wins over a larger cluster above it. MaxBy returns the first of equal counts,
        // which keeps ties on the lower cluster.
        List<PlenumProbe> near = groups.FirstOrDefault(c => c.Count >= minSupport)
                                 ?? groups.MaxBy(c => c.Count)!;

        var outlierList = groups
            .Where(c => !ReferenceEquals(c, near))
            .SelectMany(c => c)
            .ToList();

        // The cast avoids integer division. Example: 3 outliers of 10 hits give 0.3, which is not
        // above MaxLeakShare, so the result is Approximate; 4 of 10 gives LeakyCapOutlier.
        CapConfidence confidence = (double)outlierList.Count / sorted.Count > MaxLeakShare
            ? CapConfidence.LeakyCapOutlier
            : CapConfidence.Approximate;

        List<PlenumProbe> nearSorted = near;
        // The cap is the highest hit of the near cluster, not its mean, so it covers every probe
        // counted as part of the cap.
        return (nearSorted[^1].UpperZ!.Value, confidence, outlierList);
    }

    // ------------ unfiltered discovery -----------------

    /// <summary>
    /// Upward ReferenceIntersector hitting faces of roofs and floors;
    ///     'treatCeilingsAsStructure' adds OST_Ceilings.
    /// </summary>
    private static ReferenceIntersector BuildUpwardIntersector(View3D view3D, bool treatCeilingsAsStructure)
    {
        var filters = new List<ElementFilter>
            { new ElementCategoryFilter(BuiltInCategory.OST_Roofs), new ElementCategoryFilter(BuiltInCategory.OST_Floors) };
        if (treatCeilingsAsStructure) filters.Add(new ElementCategoryFilter(BuiltInCategory.OST_Ceilings));

        // Faces inside linked models are not hit, so structure that only exists in a link counts
        // as nothing above.
        return new ReferenceIntersector(new LogicalOrFilter(filters), FindReferenceTarget.Face, view3D)
        {
            FindReferencesInRevitLinks = false,
        };
    }

    /// <summary>
    /// Vertical ray up from a probe (starts Nudge above 'from').
    /// Returns the Z and Id of the nearest hit, flagging hits on roofs, or null when nothing is hit.
    /// </summary>
    private static (double upperZ, ElementId upperId, bool upperIsRoof)? StructureAbove(Document doc, ReferenceIntersector intersector, XYZ from)
    {
        // This is the only place Nudge is added to the ray origin. Callers pass the unnudged grid
        // point, and adding Nudge twice would move the ray start further up.
        var origin = new XYZ(from.X, from.Y, from.Z + Nudge);
        var refs = intersector.Find(origin, XYZ.BasisZ);
        if (refs is null || refs.Count == 0) return null;

        // Proximity is the distance from the origin along the ray, so the smallest value is the
        // first face above the probe.
        ReferenceWithContext hit = refs.OrderBy(h => h.Proximity).First();
        ElementId id = hit.GetReference().ElementId;
        bool isRoof = doc.GetElement(id)?.Category?.Id.Value == (long)BuiltInCategory.OST_Roofs;
        // For a vertical unit ray, origin Z plus proximity gives the hit height directly.
        return (origin.Z + hit.Proximity, id, isRoof);
    }

    private static double CosDeg(double degrees) => Math.Cos(degrees * Math.PI / 180);

    /// <summary>
    /// The sampler accepts SamplerTiltToleranceDeg more tilt than the ceiling filter, so faces near
    /// the limit still get sampled. Example: the default 30 gives cos(35°) ≈ 0.819. The angle is
    /// capped at 85 so the minimum normal Z never falls to 0 or below.
    /// </summary>
    private static double TopFaceNormalZFor(double maxCeilingTiltDeg) =>
            CosDeg(Math.Min(maxCeilingTiltDeg + SamplerTiltToleranceDeg, SamplerMaxTiltDeg));

    private static bool IsNearVertical(Element ceiling, double maxTiltDeg)
    {
        double minNormalZ = Math.Cos(maxTiltDeg * Math.PI / 180);
        GeometryElement geom = ceiling.get_Geometry(new Options { ComputeReferences = false, DetailLevel = ViewDetailLevel.Fine });
        if (geom is null) return false;

        double totalArea = 0, weightedNormalZ = 0;
        foreach (Solid s in RoomsAndSpacesFunctions.EnumerateSolids(geom))
            foreach (Face f in s.Faces)
            {
                double area = f.Area;
                if (area <= 0) continue;
                totalArea += area;
                // The absolute value makes top and bottom faces count alike. The area-weighted
                // mean includes edge faces, so thick or small ceilings read as more tilted than
                // their top face.
                weightedNormalZ += Math.Abs(FaceNormalZ(f)) * area;
            }
        // A ceiling with no geometry or zero face area is never treated as near-vertical, so it is
        // kept.
        return totalArea > 0 && weightedNormalZ / totalArea < minNormalZ;
    }

    private static double FaceNormalZ(Face face)
    {
        try
        {
            // The normal is taken at the centre of the face's UV bounds. If that fails, (0.5, 0.5)
            // is used, which assumes normalised parameters.
            BoundingBoxUV uv = face.GetBoundingBox();
            return face.ComputeNormal(new UV((uv.Min.U + uv.Max.U) / 2, (uv.Min.V + uv.Max.V) / 2)).Z;
        }
        catch { return face.ComputeNormal(new UV(0.5, 0.5)).Z; }
    }

    /// <summary>
    /// Runs <see cref="Discover(Document, View3D, Phase, bool, double, bool)"/> with default settings and
    /// tallies the results by outcome and confidence class; returns the discovered plenums.
    /// </summary>
    public static List<CeilingPlenum> Diagnose(Document doc, View3D view3D, Phase? occupancyPhase = null)
    {
        List<CeilingPlenum> stats = Discover(doc, view3D, occupancyPhase);
        int empty = 0, wallOnly = 0, capless = 0;
        var byClass = new Dictionary<CapConfidence, int>();
        foreach (CeilingPlenum s in stats)
        {
            // Classification order matters: wall-only is checked before empty, because both have
            // no probes.
            if (s.Probes.Count == 0 && s.ProbesRejectedInWall > 0) wallOnly++;
            else if (s.Probes.Count == 0) empty++;
            else if (!s.CapZ.HasValue) capless++;
            else
            {
                // Tally by confidence class.
                byClass[s.Confidence] = byClass.GetValueOrDefault(s.Confidence) + 1;
                int clusterOutliers = s.OutlierProbes.Count;
                int rejectedInWall = s.ProbesRejectedInWall;
                int occupied = s.Probes.Count(pr => pr.OccupiedBySpaceId != ElementId.InvalidElementId);
            }
        }
        int rejectedObsTotal = stats.Sum(p => p.ProbesRejectedInWall);
        int totalObs = stats.Sum(p => p.Probes.Count);
        int occupiedObs = stats.Sum(p => p.Probes.Count(pr => pr.OccupiedBySpaceId != ElementId.InvalidElementId));

        foreach (var kvp in byClass.OrderBy(k => k.Key)) { }

        // Distinct ceiling top heights in 100 mm buckets.
        List<long> distinctLevels = stats.Where(p => p.CapZ.HasValue)
                                         .Select(p => (long)Math.Round(p.MaxTopZ / LevelBucket))
                                         .Distinct().OrderBy(b => b).ToList();

        return stats;
    }

    private static double Mm(double internalUnits) => RoomsAndSpacesFunctions.InternalToMm(internalUnits);
    private static readonly double LevelBucket = RoomsAndSpacesFunctions.MmToInternal(100);
}

/// <summary>A probe grid point and what the upward ray from it hit.</summary>
public sealed record PlenumProbe(
        XYZ Point,
        double? UpperZ,
        ElementId UpperId,
        bool UpperIsRoof,
        ElementId OccupiedBySpaceId);
