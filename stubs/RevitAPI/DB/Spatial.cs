// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB, .Architecture, .Mechanical, .Creation):
// rooms, spaces and their creation. Not Revit: written from this project's callers only. A room or
// space has an area once it is placed and bounded: its boundary is kept as loops of points in plan.
// A level's plan topology comes from the location lines of the walls that cut its computation plane
// (a wall without a bounding box counts on its own level), which join where they meet at their ends or
// where one wall ends on another (a T-junction). A new room or space reaches 10 ft above its level.
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;

namespace Autodesk.Revit.DB
{
    public class SpatialElement : Element
    {
        internal SpatialElement(BuiltInCategory category, ElementId phaseId)
        {
            CategoryKind = category;
            PhaseId = phaseId;
            AddParameter(BuiltInParameter.PHASE_CREATED, StorageType.ElementId, phaseId);
        }

        internal ElementId PhaseId { get; }

        // Stand-in only: the first loop is the outline, the others are holes.
        internal IList<IList<XYZ>>? Boundary { get; set; }

        public string Number { get; set; } = "";
        public Level? Level => Document?.GetElement(LevelId) as Level;

        public double Area => Location is null || Boundary is null ? 0 : PlanArea(Boundary);

        public IList<IList<BoundarySegment>> GetBoundarySegments(SpatialElementBoundaryOptions options) =>
            (Boundary ?? [])
                .Select(l => (IList<BoundarySegment>)l.Select((p, i) => new BoundarySegment(Line.CreateBound(p, l[(i + 1) % l.Count]))).ToList())
                .ToList();

        internal virtual double BottomZ => Level?.Elevation ?? 0;
        internal virtual double TopZ => BottomZ;

        internal bool Contains(XYZ point) =>
            Area > 0 && point.Z >= BottomZ && point.Z <= TopZ && InPlan(Boundary!, point.X, point.Y);

        internal static bool InPlan(IList<IList<XYZ>> loops, double x, double y)
        {
            bool inside = false;
            foreach (var loop in loops)
            {
                for (int i = 0, j = loop.Count - 1; i < loop.Count; j = i++)
                {
                    if ((loop[i].Y > y) != (loop[j].Y > y) &&
                        x < (loop[j].X - loop[i].X) * (y - loop[i].Y) / (loop[j].Y - loop[i].Y) + loop[i].X)
                        inside = !inside;
                }
            }
            return inside;
        }

        internal static double PlanArea(IList<IList<XYZ>> loops) =>
            Math.Abs(LoopArea(loops[0])) - loops.Skip(1).Sum(l => Math.Abs(LoopArea(l)));

        internal static double LoopArea(IList<XYZ> loop) =>
            Enumerable.Range(0, loop.Count).Sum(i => loop[i].X * loop[(i + 1) % loop.Count].Y - loop[(i + 1) % loop.Count].X * loop[i].Y) / 2;
    }

    public class SpatialElementBoundaryOptions
    {
        public SpatialElementBoundaryLocation SpatialElementBoundaryLocation { get; set; }
    }

    public class BoundarySegment
    {
        private readonly Curve _curve;

        internal BoundarySegment(Curve curve) => _curve = curve;

        public Curve GetCurve() => _curve;
    }

    // A level's plan topology: one circuit for each region that the location lines of the walls enclose
    // whose bounding box spans the level's computation plane (its elevation plus its room computation
    // height); a wall without a bounding box counts on its own level. Walls join where they meet at
    // their ends, or where one wall's end lies on another wall (a T-junction); walls that only cross
    // each other do not join there. The outer, unbounded side is no circuit, and walls that enclose
    // nothing add none. A group of walls that stands free inside a region is a hole in its outline.
    public class PlanTopology
    {
        private const double Tolerance = 1e-6;

        internal PlanTopology(Level level)
        {
            double plane = level.Elevation + level.get_Parameter(BuiltInParameter.LEVEL_ROOM_COMPUTATION_HEIGHT)!.AsDouble();
            var walls = level.Document.Elements.OfType<Wall>()
                .Where(w => w.get_BoundingBox(null) is { } box ? box.Min.Z <= plane && box.Max.Z > plane : w.LevelId == level.Id)
                .Where(w => w.Location is LocationCurve)
                .Select(w => ((LocationCurve)w.Location!).Curve.Tessellate().Select(p => new UV(p.X, p.Y)).ToList())
                .ToList();
            var ends = walls.SelectMany(w => new[] { w[0], w[^1] }).ToList();

            // The plan graph: the walls' pieces, split where another wall ends on them, with coincident points merged.
            var points = new List<UV>();
            var next = new List<HashSet<int>>();
            int Vertex(UV p)
            {
                int i = points.FindIndex(q => (q - p).GetLength() < Tolerance);
                if (i >= 0) return i;
                points.Add(p);
                next.Add([]);
                return points.Count - 1;
            }
            foreach (var wall in walls)
            {
                for (int k = 1; k < wall.Count; k++)
                {
                    UV a = wall[k - 1], d = wall[k] - a;
                    double length = d.GetLength();
                    var stops = ends
                        .Where(e => Math.Abs((e.U - a.U) * d.V - (e.V - a.V) * d.U) / length < Tolerance)
                        .Select(e => ((e.U - a.U) * d.U + (e.V - a.V) * d.V) / (length * length))
                        .Where(t => t * length > Tolerance && (1 - t) * length > Tolerance)
                        .Append(1).Order()
                        .Select(t => Vertex(new UV(a.U + d.U * t, a.V + d.V * t)));
                    int from = Vertex(a);
                    foreach (int to in stops.Where(to => to != from))
                    {
                        next[from].Add(to);
                        next[to].Add(from);
                        from = to;
                    }
                }
            }

            // Walls that end free enclose nothing: they are dropped, piece by piece.
            for (int i; (i = next.FindIndex(n => n.Count == 1)) >= 0;)
            {
                next[next[i].Single()].Remove(i);
                next[i].Clear();
            }

            var group = new int[points.Count];
            void Label(int v, int g)
            {
                group[v] = g;
                foreach (int w in next[v].Where(w => group[w] == 0)) Label(w, g);
            }
            for (int v = 0, g = 0; v < points.Count; v++)
                if (group[v] == 0) Label(v, ++g);

            // Each face is traced with it on the left, turning as far right as it can at each point:
            // a region runs anticlockwise, the outside of a group of walls clockwise.
            var around = next.Select((n, v) => n.OrderBy(w => Math.Atan2(points[w].V - points[v].V, points[w].U - points[v].U)).ToList()).ToList();
            var traced = new HashSet<(int, int)>();
            var regions = new List<(int Group, IList<XYZ> Outline, double Area, List<IList<XYZ>> Holes)>();
            var outsides = new List<(int Group, IList<XYZ> Outline)>();
            foreach (var (u0, v0) in around.SelectMany((n, u) => n.Select(v => (u, v))).ToList())
            {
                var face = new List<XYZ>();
                for (var (u, v) = (u0, v0); traced.Add((u, v));)
                {
                    face.Add(new XYZ(points[u].U, points[u].V, level.Elevation));
                    var n = around[v];
                    (u, v) = (v, n[(n.IndexOf(u) + n.Count - 1) % n.Count]);
                }
                if (face.Count == 0) continue;
                double area = SpatialElement.LoopArea(face);
                if (area > Tolerance) regions.Add((group[u0], face, area, []));
                else if (area < -Tolerance) outsides.Add((group[u0], face));
            }

            // The outside of a group of walls is a hole in the smallest region of another group around it.
            foreach (var outside in outsides)
            {
                XYZ p = outside.Outline[0];
                regions.Where(r => r.Group != outside.Group && SpatialElement.InPlan([r.Outline], p.X, p.Y))
                    .OrderBy(r => r.Area).Take(1).ToList().ForEach(r => r.Holes.Add(outside.Outline));
            }

            Circuits = new(regions.Select(r =>
            {
                IList<IList<XYZ>> boundary = [r.Outline, .. r.Holes];
                return new PlanCircuit(level, boundary, PointInside(boundary));
            }).ToList());
        }

        public PlanCircuitSet Circuits { get; }

        // Halfway across the widest gap between the heights of the region's corners, the middle of the
        // widest stretch of that line that lies inside the region.
        private static UV PointInside(IList<IList<XYZ>> loops)
        {
            var heights = loops.SelectMany(l => l).Select(p => p.Y).Distinct().Order().ToList();
            var (low, high) = heights.Zip(heights.Skip(1)).MaxBy(g => g.Second - g.First);
            double y = (low + high) / 2;
            var xs = loops.SelectMany(l => l.Select((p, i) => (p, q: l[(i + 1) % l.Count])))
                .Where(e => (e.p.Y > y) != (e.q.Y > y))
                .Select(e => e.p.X + (y - e.p.Y) * (e.q.X - e.p.X) / (e.q.Y - e.p.Y))
                .Order().ToList();
            var (left, right) = xs.Where((_, i) => i % 2 == 0).Zip(xs.Where((_, i) => i % 2 == 1)).MaxBy(s => s.Second - s.First);
            return new UV((left + right) / 2, y);
        }
    }

    public class PlanCircuitSet(IList<PlanCircuit> circuits) : IEnumerable<PlanCircuit>
    {
        public IEnumerator<PlanCircuit> GetEnumerator() => circuits.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class PlanCircuit
    {
        private readonly UV _pointInside;

        internal PlanCircuit(Level level, IList<IList<XYZ>> boundary, UV pointInside)
        {
            Level = level;
            Boundary = boundary;
            _pointInside = pointInside;
        }

        internal Level Level { get; }
        internal IList<IList<XYZ>> Boundary { get; }

        public bool IsRoomLocated => Level.Document.Elements.OfType<Room>()
            .Any(r => r.LevelId == Level.Id && r.Contains(new XYZ(_pointInside.U, _pointInside.V, r.BottomZ)));

        public double Area => SpatialElement.PlanArea(Boundary);

        public UV GetPointInside() => _pointInside;
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        internal Room(ElementId phaseId) : base(BuiltInCategory.OST_Rooms, phaseId) => Name = "Room";

        public Level? UpperLimit { get; set; }
        public double LimitOffset { get; set; }

        internal override double TopZ => (UpperLimit ?? Level)?.Elevation + LimitOffset ?? BottomZ;
    }

    public class RoomFilter : ElementFilter
    {
        internal override bool Passes(Element element) => element is Room;
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public enum SpaceType { NoSpaceType, CeilingPlenum }

    public class Space : SpatialElement
    {
        internal Space(ElementId phaseId) : base(BuiltInCategory.OST_MEPSpaces, phaseId) => Name = "Space";

        public double BaseOffset { get; set; }
        public Level? UpperLimit { get; set; }
        public double LimitOffset { get; set; }
        public SpaceType SpaceType { get; set; }

        // Volumes are computed only while the document's area and volume settings ask for them.
        public double Volume => AreaVolumeSettings.GetAreaVolumeSettings(Document).ComputeVolumes ? Area * (TopZ - BottomZ) : 0;

        public bool IsPointInSpace(XYZ point) => Contains(point);

        internal override double BottomZ => base.BottomZ + BaseOffset;
        internal override double TopZ => (UpperLimit ?? Level)?.Elevation + LimitOffset ?? BottomZ;
    }

    public class SpaceFilter : ElementFilter
    {
        internal override bool Passes(Element element) => element is Space;
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document) => _document = document;

        // A new room or space reaches up to its own level plus a limit offset of 10 ft.
        private const double DefaultLimitOffset = 10;

        public Room NewRoom(Phase phase) => _document.Add(new Room(phase.Id) { LimitOffset = DefaultLimitOffset });

        // Places the room in the circuit: it takes the circuit's level, outline and inside point.
        public Room NewRoom(Room room, PlanCircuit circuit)
        {
            UV p = circuit.GetPointInside();
            room.LevelId = circuit.Level.Id;
            room.Boundary = circuit.Boundary;
            room.Location = new LocationPoint(new XYZ(p.U, p.V, circuit.Level.Elevation));
            return room;
        }

        // One space in each closed circuit of the level's plan that holds no bounded space of the level.
        public ICollection<ElementId> NewSpaces2(Level level, Phase phase, View view)
        {
            var spaces = _document.Elements.OfType<Space>().Where(s => s.LevelId == level.Id && s.Area > 0).ToList();
            return _document.get_PlanTopology(level, phase).Circuits
                .Select(c => c.GetPointInside())
                .Where(p => !spaces.Any(s => SpatialElement.InPlan(s.Boundary!, p.U, p.V)))
                .Select(p => NewSpace(level, phase, p).Id).ToList();
        }

        // A new space is placed at the point and takes the outline of the level's circuit around it;
        // outside every circuit it has no area until a boundary encloses it.
        public Space NewSpace(Level level, Phase phase, UV point)
        {
            var space = _document.Add(new Space(phase.Id) { LimitOffset = DefaultLimitOffset });
            space.LevelId = level.Id;
            space.Location = new LocationPoint(new XYZ(point.U, point.V, level.Elevation));
            space.Boundary = _document.get_PlanTopology(level, phase).Circuits
                .FirstOrDefault(c => SpatialElement.InPlan(c.Boundary, point.U, point.V))?.Boundary;
            return space;
        }

        public ModelCurveArray NewSpaceBoundaryLines(SketchPlane sketchPlane, CurveArray curves, View view) =>
            new(curves.Select(c =>
            {
                var line = _document.Add(new ModelCurve(c) { CategoryKind = BuiltInCategory.OST_MEPSpaceSeparationLines });
                line.OwnerViewId = view.Id;
                line.LevelId = view.GenLevel?.Id ?? ElementId.InvalidElementId;
                return line;
            }).ToList());
    }
}
