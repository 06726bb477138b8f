// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB.Analysis): how the energy analytical model
// is computed from the document's MEP spaces, and a stand-in-only element for windows, doors and
// shading. Not Revit: the stand-in's own plain rules, written from this project's callers only.
using Autodesk.Revit.DB.Mechanical;

namespace Autodesk.Revit.DB
{
    // Stand-in only: a window or a door (by its category), or any other element that shades, kept
    // as one planar outline in model coordinates.
    internal sealed class PlanarElement : Element
    {
        internal PlanarElement(BuiltInCategory category, IList<XYZ> outline)
        {
            CategoryKind = category;
            Outline = outline;
        }

        internal IList<XYZ> Outline { get; }
    }
}

namespace Autodesk.Revit.DB.Analysis
{
    // One analytical space for each bounded MEP space: a floor and a roof from its boundary, and a
    // wall from each boundary edge over its height. Where two spaces share an edge, their common
    // height is one interior wall of both, the first space's surface. A window or door becomes an
    // opening of the surface it lies in; any other planar element becomes a shading surface.
    internal static class EnergyModelBuilder
    {
        private const double Tolerance = 1e-6;

        internal static void Build(Document document, EnergyAnalysisDetailModel model)
        {
            double groundZ = document.GetElement(EnergyDataSettings.GetFromDocument(document).GroundPlane) is Level ground ? ground.Elevation : 0;
            var spaces = document.Elements.OfType<Space>().Where(s => s.Area > 0).ToList();
            // In plan, the outline runs anticlockwise and the holes clockwise, so each wall faces out.
            var plans = spaces.Select(s => s.Boundary!.Select((l, n) => (n == 0) == (PlanArea(l) > 0) ? l.ToList() : Enumerable.Reverse(l).ToList()).ToList()).ToList();
            foreach (Space space in spaces)
            {
                var analytical = document.Add(new EnergyAnalysisSpace
                {
                    CADObjectUniqueId = space.UniqueId,
                    Number = space.Number,
                    SpaceName = space.Name,
                    ComposedName = $"{space.Number} {space.Name}",
                    Area = space.Area,
                    Volume = space.Area * (space.TopZ - space.BottomZ),
                });
                analytical.Name = analytical.ComposedName;
                model.Spaces.Add(analytical);
            }

            var shared = new List<(int Primary, int Adjacent, XYZ P, XYZ Q, EnergyAnalysisSurface Surface)>();
            for (int i = 0; i < spaces.Count; i++)
            {
                double bottom = spaces[i].BottomZ, top = spaces[i].TopZ;
                EnergyAnalysisSpace space = model.Spaces[i];
                AddSurface(document, space, null, bottom <= groundZ + Tolerance ? gbXMLSurfaceType.SlabOnGrade : gbXMLSurfaceType.RaisedFloor,
                    plans[i].Select(l => Enumerable.Reverse(l).Select(p => At(p, bottom)).ToList()));
                AddSurface(document, space, null, gbXMLSurfaceType.Roof, plans[i].Select(l => l.Select(p => At(p, top)).ToList()));
                foreach (var loop in plans[i])
                {
                    for (int k = 0; k < loop.Count; k++)
                    {
                        XYZ p = loop[k], q = loop[(k + 1) % loop.Count];
                        var exterior = new List<(double Lo, double Hi)> { (bottom, top) };
                        for (int j = 0; j < spaces.Count; j++)
                        {
                            double lo = Math.Max(bottom, spaces[j].BottomZ), hi = Math.Min(top, spaces[j].TopZ);
                            if (j == i || hi - lo < Tolerance || !plans[j].Any(l => HasEdge(l, q, p))) continue;
                            var surface = shared.FirstOrDefault(x => x.Primary == j && x.Adjacent == i && Same(x.P, q) && Same(x.Q, p)).Surface;
                            if (surface is null)
                                shared.Add((i, j, p, q, AddSurface(document, space, model.Spaces[j], gbXMLSurfaceType.InteriorWall, [Wall(p, q, lo, hi)])));
                            else
                                space.Surfaces.Add(surface);
                            exterior = exterior.SelectMany(r => new[] { (r.Lo, Math.Min(r.Hi, lo)), (Math.Max(r.Lo, hi), r.Hi) })
                                .Where(r => r.Item2 - r.Item1 > Tolerance).ToList();
                        }
                        foreach (var (lo, hi) in exterior)
                            AddSurface(document, space, null, gbXMLSurfaceType.ExteriorWall, [Wall(p, q, lo, hi)]);
                    }
                }
            }

            var surfaces = model.Spaces.SelectMany(s => s.Surfaces).Distinct().ToList();
            foreach (var element in document.Elements.OfType<PlanarElement>().ToList())
            {
                bool door = element.CategoryKind == BuiltInCategory.OST_Doors;
                if (door || element.CategoryKind == BuiltInCategory.OST_Windows)
                {
                    XYZ centre = new Polyloop(element.Outline).Centroid;
                    var host = surfaces.FirstOrDefault(s => Lies(element.Outline, centre, s.Polyloops[0].GetPoints()));
                    if (host is null) continue;
                    var opening = document.Add(new EnergyAnalysisOpening(host)
                    {
                        Name = element.Name,
                        CADObjectUniqueId = element.UniqueId,
                        Type = door ? gbXMLOpeningType.NonSlidingDoor : gbXMLOpeningType.FixedWindow,
                    });
                    // The opening faces the way its surface does.
                    var points = new Polyloop(element.Outline).Direction.DotProduct(host.Normal) < 0 ? Enumerable.Reverse(element.Outline).ToList() : element.Outline;
                    opening.Polyloops.Add(new Polyloop(points));
                    (_, opening.Corner, opening.Width, opening.Height, _, _) = Measure(points);
                    host.Openings.Add(opening);
                }
                else if (model.IncludeShadingSurfaces)
                {
                    var shade = document.Add(new EnergyAnalysisSurface { Name = element.Name, CADObjectUniqueId = element.UniqueId, Type = gbXMLSurfaceType.Shade });
                    shade.Polyloops.Add(new Polyloop(element.Outline));
                    (shade.Normal, shade.Corner, shade.Width, shade.Height, shade.Azimuth, shade.Tilt) = Measure(element.Outline);
                    model.ShadingSurfaces.Add(shade);
                }
            }
        }

        private static EnergyAnalysisSurface AddSurface(Document document, EnergyAnalysisSpace space, EnergyAnalysisSpace? adjacent,
            gbXMLSurfaceType type, IEnumerable<IList<XYZ>> loops)
        {
            var surface = document.Add(new EnergyAnalysisSurface { Space = space, AdjacentSpace = adjacent, Type = type, Name = type.ToString() });
            surface.Polyloops.AddRange(loops.Select(l => new Polyloop(l)));
            (surface.Normal, surface.Corner, surface.Width, surface.Height, surface.Azimuth, surface.Tilt) = Measure(surface.Polyloops[0].GetPoints());
            space.Surfaces.Add(surface);
            return surface;
        }

        // The normal; the lower left corner, width and height in the surface's plane, seen from
        // the side it faces; the azimuth clockwise from +Y and the tilt from facing up, in radians.
        private static (XYZ, XYZ, double, double, double, double) Measure(IList<XYZ> points)
        {
            XYZ n = new Polyloop(points).Direction;
            XYZ u = Math.Abs(n.Z) > 1 - Tolerance ? new XYZ(1, 0, 0) : new XYZ(-n.Y, n.X, 0).Normalize();
            XYZ v = n.CrossProduct(u);
            double u0 = points.Min(p => p.DotProduct(u)), u1 = points.Max(p => p.DotProduct(u));
            double v0 = points.Min(p => p.DotProduct(v)), v1 = points.Max(p => p.DotProduct(v));
            double azimuth = Math.Atan2(n.X, n.Y);
            return (n, u * u0 + v * v0 + n * points[0].DotProduct(n), u1 - u0, v1 - v0,
                azimuth < 0 ? azimuth + 2 * Math.PI : azimuth, Math.Acos(Math.Clamp(n.Z, -1, 1)));
        }

        // In the surface's plane, with its centre inside the surface's outline.
        private static bool Lies(IList<XYZ> outline, XYZ centre, IList<XYZ> loop)
        {
            XYZ n = new Polyloop(loop).Direction;
            if (outline.Any(p => Math.Abs((p - loop[0]).DotProduct(n)) > Tolerance)) return false;
            Func<XYZ, (double U, double V)> uv = Math.Abs(n.Z) >= Math.Max(Math.Abs(n.X), Math.Abs(n.Y)) ? p => (p.X, p.Y)
                : Math.Abs(n.Y) >= Math.Abs(n.X) ? p => (p.X, p.Z) : p => (p.Y, p.Z);
            var q = uv(centre);
            bool inside = false;
            for (int i = 0, j = loop.Count - 1; i < loop.Count; j = i++)
            {
                var (a, b) = (uv(loop[i]), uv(loop[j]));
                if ((a.V > q.V) != (b.V > q.V) && q.U < (b.U - a.U) * (q.V - a.V) / (b.V - a.V) + a.U) inside = !inside;
            }
            return inside;
        }

        private static double PlanArea(IList<XYZ> l) =>
            Enumerable.Range(0, l.Count).Sum(k => l[k].X * l[(k + 1) % l.Count].Y - l[(k + 1) % l.Count].X * l[k].Y) / 2;

        private static bool HasEdge(IList<XYZ> loop, XYZ p, XYZ q) =>
            Enumerable.Range(0, loop.Count).Any(k => Same(loop[k], p) && Same(loop[(k + 1) % loop.Count], q));

        private static bool Same(XYZ a, XYZ b) => Math.Abs(a.X - b.X) < Tolerance && Math.Abs(a.Y - b.Y) < Tolerance;

        private static XYZ At(XYZ p, double z) => new(p.X, p.Y, z);

        private static IList<XYZ> Wall(XYZ p, XYZ q, double lo, double hi) => [At(p, lo), At(q, lo), At(q, hi), At(p, hi)];
    }
}
