/*
 * Provides Revit geometry and parameter helpers for placing rooms and spaces: unit conversion,
 * level lookups, vertical ray casts, and point sampling over ceiling, floor and roof faces. A
 * typical flow samples points over an element's upward faces (GetTopFaceProbePoints,
 * GetTopFaceGridPoints) or over boundary loops (SampleLoops, GridPointsInLoops). It then casts
 * rays up or down from those points through a 3D view to find bounding hosts, classifies the upper
 * hit, and checks whether a space already occupies the vertical band. The class holds no state
 * apart from one constant. Calls that change parameters, such as SetLevelComputationHeight, need
 * an open Revit transaction held by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using RevitLib.Helpers;

namespace RevitLib.Services.RoomsAndSpaces
{
    internal static class RoomsAndSpacesFunctions
    {
        /// <summary>
        /// Minimum Z of a unit face normal for the face to count as upward-facing; 0.9 accepts
        /// faces tilted up to about 25.8 degrees from straight up.
        /// </summary>
        private const double DefaultMinUpwardNormalZ = 0.9;
        /// <summary>
        /// Revit internal length units are feet, so 1000 mm becomes about 3.2808 here.
        /// </summary>
        public static double MmToInternal(double mm) => UnitUtils.ConvertToInternalUnits(mm, UnitTypeId.Millimeters);
        public static double InternalToMm(double internalUnits) => UnitUtils.ConvertFromInternalUnits(internalUnits, UnitTypeId.Millimeters);
        public static double InternalToMm2(double internalUnits) => UnitUtils.ConvertFromInternalUnits(internalUnits, UnitTypeId.SquareMillimeters);
        public static double InternalToMm3(double cuft) => UnitUtils.ConvertFromInternalUnits(cuft, UnitTypeId.CubicMillimeters);

        /// <summary>
        /// Picks a level without a floor to anchor a void whose top face is at topFaceZ. The
        /// highest candidate at or below topFaceZ + tolerance wins; otherwise the lowest one above
        /// it. Example: floorless levels at 0, 3 and 6 with topFaceZ 3.05 and tolerance 0.1 give a
        /// 3.15 threshold, so level 3 is chosen. Returns null when every level has a floor.
        /// </summary>
        public static Level? FindAnchorLevelForVoid(IEnumerable<Level> allLevels, double topFaceZ, Func<Level, bool> levelHasFloor, double tolerance = 0.1)
        {
            var candidates = allLevels.Where(l => !levelHasFloor(l)).ToList();
            if (candidates.Count == 0) return null;

            // The tolerance lets a level a hair above the face still count as "below", which
            // absorbs rounding in elevations.
            var floorAbove = candidates.Where(l => l.Elevation <= topFaceZ + tolerance).OrderByDescending(l => l.Elevation).FirstOrDefault();
            if (floorAbove != null) return floorAbove;

            return candidates.Where(l => l.Elevation > topFaceZ + tolerance).OrderBy(l => l.Elevation).FirstOrDefault();
        }

        /// <summary>
        /// Reads the level's room computation height in internal units, throwing instead of
        /// returning a default so callers never compute with a missing value.
        /// </summary>
        public static double GetLevelComputationHeight(Level level)
        {
            Parameter? param = level.get_Parameter(BuiltInParameter.LEVEL_ROOM_COMPUTATION_HEIGHT);
            if (param == null || param.StorageType != StorageType.Double)
                throw new InvalidOperationException($"Level '{level.Name}' does not have a Computation Height parameter.");
            if (!param.HasValue)
                throw new InvalidOperationException($"Level '{level.Name}' Computation Height parameter has no value.");
            return param.AsDouble();
        }

        /// <summary>
        /// Returns the value held before the write so the caller can restore it later. Throws when
        /// the parameter is missing or read-only.
        /// </summary>
        public static double SetLevelComputationHeight(Level level, double heightInternalUnits)
        {
            Parameter? param = level.get_Parameter(BuiltInParameter.LEVEL_ROOM_COMPUTATION_HEIGHT);
            if (param == null || param.IsReadOnly)
                throw new InvalidOperationException($"Cannot set Computation Height on level '{level.Name}'");
            double previous = param.AsDouble();
            param.Set(heightInternalUnits);
            return previous;
        }

        /// <summary>
        /// Collects points on the element's upward-facing solid faces, one per triangle centroid,
        /// keeping only points at least minSeparationFt from every point already kept. Selection is
        /// greedy in face and triangle order, so it depends on iteration order. Returns an empty
        /// list when the element has no geometry.
        /// </summary>
        public static IReadOnlyList<XYZ> GetTopFaceProbePoints(Element ceiling, double minSeparationFt)
        {
            Options options = new Options { ComputeReferences = false, DetailLevel = ViewDetailLevel.Fine };
            GeometryElement? geom = ceiling.get_Geometry(options);

            if (geom == null)
                return Array.Empty<XYZ>();

            List<XYZ> probes = new List<XYZ>();

            foreach (GeometryObject obj in geom)
            {
                if (obj is not Solid solid || solid.Faces.Size == 0) continue;

                foreach (Face face in solid.Faces)
                {
                    // Upward-ness is judged from the normal at UV (0.5, 0.5) only, so one normal
                    // stands for the whole face.
                    double nz = face.ComputeNormal(new UV(0.5, 0.5)).Z;
                    if (nz < DefaultMinUpwardNormalZ) continue;

                    Mesh mesh = face.Triangulate(0.5);
                    if (mesh == null || mesh.NumTriangles == 0) continue;

                    for (int i = 0; i < mesh.NumTriangles; i++)
                    {
                        XYZ centroid = mesh.get_Triangle(i).Centroid();
                        // Linear scan over the kept points makes this quadratic in the number of
                        // triangles.
                        if (probes.Any(p => p.CloserThan(centroid, minSeparationFt)))
                            continue;

                        probes.Add(centroid);
                    }
                }
            }

            return probes;
        }

        /// <summary>
        /// Casts a ray straight down from probePoint against faces of the given category and
        /// returns the Z of the nearest hit plus its host element. Example: a probe at Z 10 with
        /// nearest proximity 3 gives 7. Returns null when nothing is hit. Elements in linked models
        /// are excluded.
        /// </summary>
        public static (double BottomFaceZ, ElementId HostElementId)? ProbeDownForTopFace(XYZ probePoint, BuiltInCategory category, View3D view3D)
        {
            ElementCategoryFilter filter = new ElementCategoryFilter(category);
            ReferenceIntersector intersector = new ReferenceIntersector(filter, FindReferenceTarget.Face, view3D)
            {
                FindReferencesInRevitLinks = false,
            };

            var hits = intersector.Find(probePoint, XYZ.BasisZ.Negate());
            if (hits == null || hits.Count == 0)
                return null;

            // Proximity is the distance along the ray, so the smallest value is the first face
            // reached.
            ReferenceWithContext nearest = hits.OrderBy(h => h.Proximity).First();
            double topZ = probePoint.Z - nearest.Proximity;
            ElementId hostId = nearest.GetReference().ElementId;

            return (topZ, hostId);
        }

        /// <summary>
        /// Casts a ray straight up against ceilings, floors and roofs and returns the lowest hit Z
        /// and its host. Hits above maxElevation are dropped when it is set.
        /// </summary>
        public static (double BottomZ, ElementId HostElementId)? CastRayForUpperBound(XYZ probePoint, double? maxElevation, View3D view3D)
        {
            ElementFilter filter = new LogicalOrFilter(new List<ElementFilter>
            {
                new ElementCategoryFilter(BuiltInCategory.OST_Ceilings),
                new ElementCategoryFilter(BuiltInCategory.OST_Floors),
                new ElementCategoryFilter(BuiltInCategory.OST_Roofs),
            });

            ReferenceIntersector intersector = new ReferenceIntersector(filter, FindReferenceTarget.Face, view3D)
            {
                FindReferencesInRevitLinks = false,
            };

            var hits = intersector.Find(probePoint, XYZ.BasisZ);

            if (hits == null || hits.Count == 0)
                return null;

            // Converts each hit to an absolute Z, keeps the lowest hit per element (a ray can pass
            // through both faces of one slab), then takes the lowest element. Example: probe Z 10,
            // ceiling A hit at proximities 2 and 3, floor B at 5, gives A at 12.
            var upperHit = hits
                .Select(h => new { ElementId = h.GetReference().ElementId, BottomZ = probePoint.Z + h.Proximity })
                .Where(h => maxElevation == null || h.BottomZ <= maxElevation)
                .GroupBy(h => h.ElementId)
                .Select(g => new { ElementId = g.Key, BottomZ = g.Min(h => h.BottomZ) })
                .OrderBy(h => h.BottomZ)
                .FirstOrDefault();

            if (upperHit == null)
                return null;

            return (upperHit.BottomZ, upperHit.ElementId);
        }

        /// <summary>
        /// A missing parameter counts as not a building story.
        /// </summary>
        public static bool IsLevelBuildingStory(Level level)
        {
            Parameter? param = level.get_Parameter(BuiltInParameter.LEVEL_IS_BUILDING_STORY);
            return param != null && param.AsInteger() == 1;
        }

        /// <summary>
        /// Builds a flat box in XY around the bounding boxes of all walls whose LevelId is this
        /// level, padded by 1 internal unit (one foot) on each side. Min and Max Z both equal the
        /// level elevation. Throws when no wall on the level yields a bounding box.
        /// </summary>
        public static BoundingBoxXYZ? GetLevelBoundsFromWalls(Document doc, Level level)
        {
            IEnumerable<Wall> walls = new FilteredElementCollector(doc)
                .OfClass(typeof(Wall))
                .Cast<Wall>()
                .Where(w => w.LevelId == level.Id);

            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;
            bool hasWalls = false;

            foreach (Wall wall in walls)
            {
                BoundingBoxXYZ? bb = wall.get_BoundingBox(null);
                if (bb == null) continue;

                minX = Math.Min(minX, bb.Min.X);
                minY = Math.Min(minY, bb.Min.Y);
                maxX = Math.Max(maxX, bb.Max.X);
                maxY = Math.Max(maxY, bb.Max.Y);
                hasWalls = true;
            }

            if (!hasWalls)
                throw new InvalidOperationException($"No room-bounding walls found on level '{level.Name}'");

            double margin = 1.0;

            return new BoundingBoxXYZ
            {
                Min = new XYZ(minX - margin, minY - margin, level.Elevation),
                Max = new XYZ(maxX + margin, maxY + margin, level.Elevation),
            };
        }

        /// <summary>
        /// Returns true when the point's XY falls inside any top face of any floor on the level;
        /// the point's Z is ignored.
        /// </summary>
        public static bool IsPointOverLevelFloor(Document doc, Level level, XYZ point)
        {
            IEnumerable<Floor> floors = new FilteredElementCollector(doc)
                .OfClass(typeof(Floor))
                .Cast<Floor>()
                .Where(f => f.LevelId == level.Id);

            foreach (Floor floor in floors)
            {
                IList<Reference> topFaces = HostObjectUtils.GetTopFaces(floor);
                foreach (Reference faceRef in topFaces)
                {
                    if (floor.GetGeometryObjectFromReference(faceRef) is not Face face)
                        continue;

                    if (IsPointInFaceLoopsXY(point, face))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Even-odd ray test in XY over every edge loop of the face, tessellated into points. The
        /// inside flag is shared across loops, so a point within an inner loop (a hole) is toggled
        /// back to outside.
        /// </summary>
        private static bool IsPointInFaceLoopsXY(XYZ point, Face face)
        {
            bool inside = false;
            foreach (EdgeArray loop in face.EdgeLoops)
            {
                List<XYZ> loopPts = new List<XYZ>();
                foreach (Edge edge in loop)
                    loopPts.AddRange(edge.AsCurveFollowingFace(face).Tessellate());

                // j trails i by one and starts at the last point, so the closing edge from last to
                // first point is also tested.
                for (int i = 0, j = loopPts.Count - 1; i < loopPts.Count; j = i++)
                {
                    XYZ pi = loopPts[i];
                    XYZ pj = loopPts[j];
                    // Edge crosses the horizontal line through the point. When dy is zero this is
                    // false, so the infinite or NaN ratio below is never used.
                    bool cond1 = (pi.Y > point.Y) != (pj.Y > point.Y);
                    double dx = pj.X - pi.X;
                    double py = point.Y - pi.Y;
                    double dy = pj.Y - pi.Y;
                    double ratio = py / dy;
                    double x2 = dx * ratio + pi.X;
                    bool cond2 = point.X < x2;

                    if (cond1 && cond2)
                        inside = !inside;
                }
            }

            return inside;
        }

        /// <summary>
        /// Reports the upper bound Z for a hit found by CastRayForUpperBound. Roofs are treated as
        /// ceilings, and their bound is raised to the top of their bounding box instead of the hit
        /// Z. A hit whose element or category cannot be found is neither roof nor ceiling and keeps
        /// its hit Z.
        /// </summary>
        public static (double topZ, bool isCeiling) ClassifyUpperHit(Document doc, (double BottomZ, ElementId HostElementId) hit)
        {
            Element? hostElement = doc.GetElement(hit.HostElementId);
            long? hostCategoryId = hostElement?.Category?.Id.Value;
            bool isRoof = hostCategoryId == (long)BuiltInCategory.OST_Roofs;
            bool isCeiling = isRoof || hostCategoryId == (long)BuiltInCategory.OST_Ceilings;

            double topZ;
            if (isRoof)
            {
                // The null-forgiving operator is fine here because isRoof is only true when
                // hostElement had a category.
                BoundingBoxXYZ? bb = hostElement!.get_BoundingBox(null);
                topZ = bb == null ? hit.BottomZ : bb.Max.Z;
            }
            else
            {
                topZ = hit.BottomZ;
            }

            return (topZ, isCeiling);
        }

        /// <summary>
        /// Casts a ray in negative Z from the point and returns true when any roof face lies below
        /// it. Linked models are ignored.
        /// </summary>
        public static bool IsPointAboveRoof(XYZ point, View3D view3D)
        {
            XYZ upDir = XYZ.BasisZ.Negate();
            ElementFilter roofFilter = new ElementCategoryFilter(BuiltInCategory.OST_Roofs);

            ReferenceIntersector intersector = new ReferenceIntersector(roofFilter, FindReferenceTarget.Face, view3D)
            {
                FindReferencesInRevitLinks = false,
            };

            var hits = intersector.Find(point, upDir);
            return hits != null && hits.Count > 0;
        }

        /// <summary>
        /// Tests for an existing space at three heights, 10%, 50% and 90%, of the band. Example:
        /// base 0 and top 10 test Z 1, 5 and 9. A zero or inverted band falls back to a single test
        /// at baseZ.
        /// </summary>
        public static bool SpaceAlreadyExistsInBand(Document doc, double x, double y, double baseZ, double topZ, Phase phase)
        {
            double height = topZ - baseZ;
            if (height <= 0)
                return doc.GetSpaceAtPoint(new XYZ(x, y, baseZ), phase) != null;

            double[] fractions = { 0.1, 0.5, 0.9 };
            return fractions.Any(f => doc.GetSpaceAtPoint(new XYZ(x, y, baseZ + height * f), phase) != null);
        }

        /// <summary>
        /// Stops at the first space containing the location; an empty sequence gives false.
        /// </summary>
        public static bool IsLocationInsideAnotherSpace(IEnumerable<Space> candidateSpaces, XYZ location)
        {
            foreach (Space space in candidateSpaces)
            {
                if (space.IsPointInSpace(location))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Prefers the total width of the type's compound structure and falls back to the type's
        /// default thickness parameter. Returns null when the type cannot be found or neither
        /// source gives a double value.
        /// </summary>
        public static double? FloorThickness(Floor floor)
        {
            FloorType? type = floor.Document.GetElement(floor.GetTypeId()) as FloorType;
            if (type == null) return null;

            CompoundStructure structure = type.GetCompoundStructure();
            if (structure != null && !structure.IsEmpty)
                return structure.GetWidth();

            Parameter p = type.get_Parameter(BuiltInParameter.FLOOR_ATTR_DEFAULT_THICKNESS_PARAM);
            return (p != null && p.StorageType == StorageType.Double && p.HasValue) ? p.AsDouble() : null;
        }

        /// <summary>
        /// Same fallback order as FloorThickness, using the ceiling thickness parameter when the
        /// type has no compound structure layers.
        /// </summary>
        public static double? CeilingThickness(Ceiling ceiling)
        {
            CeilingType? type = ceiling.Document.GetElement(ceiling.GetTypeId()) as CeilingType;
            if (type == null) return null;

            CompoundStructure structure = type.GetCompoundStructure();
            if (structure != null && !structure.IsEmpty)
                return structure.GetWidth();

            Parameter? p = type.GetParameter(ParameterTypeId.CeilingThickness);
            return (p != null && p.StorageType == StorageType.Double && p.HasValue) ? p.AsDouble() : null;
        }

        /// <summary>
        /// A roof counts as flat only when every top face is planar and its normal is within the
        /// tolerance of vertical. No top faces, or any non-planar face, gives false.
        /// </summary>
        public static bool IsRoofFlat(RoofBase roof, double angleToleranceDegrees = 0.1)
        {
            ArgumentNullException.ThrowIfNull(roof);
            IList<Reference> topFaces = HostObjectUtils.GetTopFaces(roof);
            if (topFaces.Count == 0)
                return false;

            // Degrees to radians: the default 0.1 degrees is about 0.001745 radians.
            double tolerance = angleToleranceDegrees * (Math.PI / 180.0);

            foreach (Reference faceRef in topFaces)
            {
                if (roof.GetGeometryObjectFromReference(faceRef) is not PlanarFace pf)
                    return false;

                double angle = pf.FaceNormal.Normalize().AngleTo(XYZ.BasisZ);
                // Folds the angle so a normal pointing straight down also counts as level.
                angle = Math.Min(angle, Math.PI - angle);
                if (angle > tolerance)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the element to its level-offset parameter by type; other element kinds return null.
        /// </summary>
        public static Parameter? GetLevelOffsetParameter(Element element)
        {
            return element switch
            {
                Floor => element.get_Parameter(BuiltInParameter.FLOOR_LEVEL_OFFSET_PARAM),
                Ceiling => element.get_Parameter(BuiltInParameter.CEILING_HEIGHTABOVELEVEL_PARAM),
                RoofBase => element.get_Parameter(BuiltInParameter.ROOF_LEVEL_OFFSET_PARAM),
                _ => null,
            };
        }

        public static double? GetElementTopElevation(Element element)
        {
            BoundingBoxXYZ? bb = element.get_BoundingBox(null);
            return bb?.Max.Z;
        }

        public static double? GetElementBottomElevation(Element element)
        {
            BoundingBoxXYZ? bb = element.get_BoundingBox(null);
            return bb?.Min.Z;
        }

        /// <summary>
        /// Without tessellation this is just the bounding box top. With it, the top comes from
        /// tessellated edge points of solids with positive volume, including solids one instance
        /// level deep. It falls back to the bounding box when no such solid is found.
        /// </summary>
        public static double? GetElementMaxGeometryZ(Element element, bool useTesselation = false)
        {
            if (!useTesselation)
            {
                return element.get_BoundingBox(null)?.Max.Z;
            }

            Options options = new Options { ComputeReferences = false, DetailLevel = ViewDetailLevel.Fine };
            GeometryElement? geom = element.get_Geometry(options);
            if (geom == null) return element.get_BoundingBox(null)?.Max.Z;

            double maxZ = double.MinValue;
            foreach (GeometryObject obj in geom)
            {
                if (obj is Solid solid && solid.Volume > 0)
                {
                    foreach (Edge edge in solid.Edges)
                        foreach (XYZ pt in edge.Tessellate())
                            maxZ = Math.Max(maxZ, pt.Z);
                }
                else if (obj is GeometryInstance inst)
                {
                    foreach (GeometryObject ig in inst.GetInstanceGeometry())
                    {
                        if (ig is Solid s && s.Volume > 0)
                            foreach (Edge edge in s.Edges)
                                foreach (XYZ pt in edge.Tessellate())
                                    maxZ = Math.Max(maxZ, pt.Z);
                    }
                }
            }

            // MinValue stays only when no solid edge point was seen, which is how the fallback is
            // detected.
            return maxZ > double.MinValue ? maxZ : element.get_BoundingBox(null)?.Max.Z;
        }

        /// <summary>
        /// Bounds are inclusive, so points on the box edge count as inside; Z is ignored.
        /// </summary>
        public static bool IsPointInBoxXY(XYZ point, BoundingBoxXYZ box)
        {
            return point.X >= box.Min.X && point.X <= box.Max.X &&
                   point.Y >= box.Min.Y && point.Y <= box.Max.Y;
        }

        /// <summary>
        /// Returns null for elements without a level, or whose LevelId does not resolve to a Level.
        /// </summary>
        public static Level? GetElementLevel(Element element)
        {
            ElementId levelId = element.LevelId;
            if (levelId == ElementId.InvalidElementId) return null;
            return element.Document.GetElement(levelId) as Level;
        }

        public static IReadOnlyList<XYZ> GetTopFaceGridPoints(Element ceiling, double spacingFt)
        {
            return GetTopFaceGridPoints(ceiling, spacingFt, DefaultMinUpwardNormalZ);
        }

        /// <summary>
        /// Lays a square grid over each upward face and keeps grid points inside the face's
        /// triangulation in XY. Each point takes the average Z of the face's mesh vertices. Points
        /// are deduplicated across faces at 1 mm resolution. A non-positive spacing or missing
        /// geometry gives an empty list.
        /// </summary>
        public static IReadOnlyList<XYZ> GetTopFaceGridPoints(Element ceiling, double spacingFt, double minUpwardNormalZ)
        {
            if (spacingFt <= 0) return Array.Empty<XYZ>();

            Options options = new Options { ComputeReferences = false, DetailLevel = ViewDetailLevel.Fine };
            GeometryElement? geom = ceiling.get_Geometry(options);
            if (geom == null) return Array.Empty<XYZ>();

            List<XYZ> probes = new List<XYZ>();
            HashSet<(long, long)> seen = new HashSet<(long, long)>();
            double dedupQuantum = UnitUtils.ConvertToInternalUnits(1.0, UnitTypeId.Millimeters);

            foreach (Solid solid in EnumerateSolids(geom))
            {
                foreach (Face face in solid.Faces)
                {
                    if (FaceNormalZ(face) < minUpwardNormalZ) continue;
                    Mesh mesh = face.Triangulate(0.5);
                    if (mesh == null || mesh.NumTriangles == 0) continue;

                    double minX = double.MaxValue, minY = double.MaxValue;
                    double maxX = double.MinValue, maxY = double.MinValue;
                    double zSum = 0.0;
                    int vertexCount = mesh.Vertices.Count;

                    for (int i = 0; i < vertexCount; i++)
                    {
                        XYZ v = mesh.Vertices[i];
                        minX = Math.Min(minX, v.X); maxX = Math.Max(maxX, v.X);
                        minY = Math.Min(minY, v.Y); maxY = Math.Max(maxY, v.Y);
                        zSum += v.Z;
                    }
                    double planeZ = zSum / vertexCount;

                    // Grid lines snap to whole multiples of spacing from the origin, so adjacent
                    // faces share grid lines. Example: minX 2.3, maxX 5.7 and spacing 1 give
                    // startX 2 and countX 3, so X values 2, 3, 4 and 5 are tested.
                    double startX = Math.Floor(minX / spacingFt) * spacingFt;
                    double startY = Math.Floor(minY / spacingFt) * spacingFt;
                    int countX = (int)Math.Floor((maxX - startX) / spacingFt);
                    int countY = (int)Math.Floor((maxY - startY) / spacingFt);

                    int beforeCount = probes.Count;
                    for (int gx = 0; gx <= countX; gx++)
                    {
                        double x = startX + gx * spacingFt;
                        for (int gy = 0; gy <= countY; gy++)
                        {
                            double y = startY + gy * spacingFt;
                            if (!PointInMeshXY(mesh, x, y)) continue;
                            // Rounding to a 1 mm cell keeps points on shared edges of neighbouring
                            // faces from being added twice.
                            if (!seen.Add(Quantize(x, y, dedupQuantum))) continue;
                            probes.Add(new XYZ(x, y, planeZ));
                        }
                    }

                    // A face too small to catch any grid point still gets one probe at its first
                    // triangle's centroid, which keeps the centroid's own Z instead of planeZ.
                    if (probes.Count == beforeCount)
                    {
                        MeshTriangle tri = mesh.get_Triangle(0);
                        XYZ c = (tri.get_Vertex(0) + tri.get_Vertex(1) + tri.get_Vertex(2)) / 3.0;
                        if (seen.Add(Quantize(c.X, c.Y, dedupQuantum)))
                            probes.Add(c);
                    }
                }
            }

            return probes;
        }

        /// <summary>
        /// Samples each curve of each loop at ceil(length / spacing) equal parameter steps,
        /// including both ends. Example: length 2.5 and spacing 1 give 3 segments and 4 points.
        /// Shared endpoints of consecutive curves therefore appear twice.
        /// </summary>
        public static List<XYZ> SampleLoops(IEnumerable<CurveLoop> loops, double spacing)
        {
            List<XYZ> pts = new List<XYZ>();

            foreach (CurveLoop loop in loops)
            {
                foreach (Curve curve in loop)
                {
                    double len = curve.ApproximateLength;
                    int segs = Math.Max(1, (int)Math.Ceiling(len / spacing));

                    for (int i = 0; i <= segs; i++)
                    {
                        pts.Add(curve.Evaluate((double)i / segs, normalized: true));
                    }
                }
            }

            return pts;
        }

        /// <summary>
        /// Returns cell-centre points, offset half a spacing from the outer loop's XY bounds, that
        /// lie inside the first loop and outside every other loop. All points use the Z of the
        /// outer loop's first vertex. If none fit, the average of the outer loop's vertices is
        /// returned.
        /// </summary>
        public static List<XYZ> GridPointsInLoops(IReadOnlyList<CurveLoop> loops, double spacing)
        {
            if (loops.Count == 0)
                return new List<XYZ>();

            // Each loop becomes a polygon of its curves' start points, so arcs are reduced to
            // chords.
            List<List<XYZ>> rings = loops
                .Select(l => l.Select(c => c.GetEndPoint(0)).ToList())
                .ToList();

            List<XYZ> outer = rings[0];
            double minX = outer.Min(p => p.X), maxX = outer.Max(p => p.X);
            double minY = outer.Min(p => p.Y), maxY = outer.Max(p => p.Y);
            double z = outer[0].Z;

            List<XYZ> results = new List<XYZ>();
            for (double x = minX + spacing * 0.5; x < maxX; x += spacing)
                for (double y = minY + spacing * 0.5; y < maxY; y += spacing)
                {
                    XYZ p = new XYZ(x, y, z);
                    if (PointInRing(p, outer) && !rings.Skip(1).Any(r => PointInRing(p, r)))
                        results.Add(p);
                }

            if (results.Count == 0)
                results.Add(new XYZ(outer.Average(p => p.X), outer.Average(p => p.Y), z));

            return results;
        }

        /// <summary>
        /// Even-odd ray cast in XY; the Y-crossing test short-circuits before the division, so
        /// horizontal edges never divide by zero.
        /// </summary>
        private static bool PointInRing(XYZ p, List<XYZ> ring)
        {
            bool inside = false;
            int i = 0, j = ring.Count - 1;
            while (i < ring.Count)
            {
                if (ring[i].Y > p.Y != ring[j].Y > p.Y &&
                    p.X < (ring[j].X - ring[i].X) * (p.Y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                    inside = !inside;
                j = i++;
            }
            return inside;
        }

        /// <summary>
        /// Evaluates the normal at the centre of the face's UV bounding box. If that throws, it
        /// retries at UV (0.5, 0.5).
        /// </summary>
        private static double FaceNormalZ(Face face)
        {
            try
            {
                BoundingBoxUV bb = face.GetBoundingBox();
                var uv = new UV((bb.Min.U + bb.Max.U) / 2.0, (bb.Min.V + bb.Max.V) / 2.0);
                return face.ComputeNormal(uv).Z;
            }
            catch
            {
                return face.ComputeNormal(new UV(0.5, 0.5)).Z;
            }
        }

        private static bool PointInMeshXY(Mesh mesh, double x, double y)
        {
            for (int t = 0; t < mesh.NumTriangles; t++)
            {
                MeshTriangle tri = mesh.get_Triangle(t);
                if (PointInTriangleXY(x, y, tri.get_Vertex(0), tri.get_Vertex(1), tri.get_Vertex(2)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sign test: the point is inside, or on an edge, when the three edge cross products do not
        /// have mixed signs. This works for either triangle winding.
        /// </summary>
        private static bool PointInTriangleXY(double px, double py, XYZ a, XYZ b, XYZ c)
        {
            double d1 = EdgeSign(px, py, a, b);
            double d2 = EdgeSign(px, py, b, c);
            double d3 = EdgeSign(px, py, c, a);
            bool hasNeg = d1 < 0 || d2 < 0 || d3 < 0;
            bool hasPos = d1 > 0 || d2 > 0 || d3 > 0;
            return !(hasNeg && hasPos);
        }

        /// <summary>
        /// Z component of the 2D cross product of edge u→v with u→point; positive means the point
        /// lies to the left of the edge.
        /// </summary>
        private static double EdgeSign(double px, double py, XYZ u, XYZ v)
        {
            return (v.X - u.X) * (py - u.Y) - (v.Y - u.Y) * (px - u.X);
        }

        /// <summary>
        /// Yields solids that have faces, recursing into geometry instances at any depth.
        /// </summary>
        public static IEnumerable<Solid> EnumerateSolids(GeometryElement geom)
        {
            foreach (GeometryObject obj in geom)
            {
                if (obj is Solid s && s.Faces.Size > 0)
                {
                    yield return s;
                }
                else if (obj is GeometryInstance inst)
                {
                    foreach (Solid nested in EnumerateSolids(inst.GetInstanceGeometry()))
                        yield return nested;
                }
            }
        }

        /// <summary>
        /// Maps a point to integer cells of size quantum; with 1 mm (about 0.00328 ft), points
        /// closer than about half a millimetre usually share a key.
        /// </summary>
        private static (long, long) Quantize(double x, double y, double quantum)
        {
            return ((long)Math.Round(x / quantum), (long)Math.Round(y / quantum));
        }
    }
}
