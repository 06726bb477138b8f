// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB, .Architecture, .Mechanical, .Creation):
// rooms, spaces and their creation. Not Revit: written from this project's callers only. A room or
// space has an area once it is placed and bounded: its boundary is kept as loops of points in plan.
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
            Area > 0 && point.Z >= BottomZ && point.Z <= TopZ && ContainsInPlan(point);

        private bool ContainsInPlan(XYZ q)
        {
            bool inside = false;
            foreach (var loop in Boundary!)
            {
                for (int i = 0, j = loop.Count - 1; i < loop.Count; j = i++)
                {
                    if ((loop[i].Y > q.Y) != (loop[j].Y > q.Y) &&
                        q.X < (loop[j].X - loop[i].X) * (q.Y - loop[i].Y) / (loop[j].Y - loop[i].Y) + loop[i].X)
                        inside = !inside;
                }
            }
            return inside;
        }

        internal static double PlanArea(IList<IList<XYZ>> loops) =>
            Math.Abs(LoopArea(loops[0])) - loops.Skip(1).Sum(l => Math.Abs(LoopArea(l)));

        private static double LoopArea(IList<XYZ> loop) =>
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

    // The stand-in has no plan topology engine, so a topology holds no circuits.
    public class PlanTopology
    {
        internal PlanTopology() { }

        public PlanCircuitSet Circuits { get; } = new(new List<PlanCircuit>());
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

        public Room NewRoom(Phase phase) => _document.Add(new Room(phase.Id));

        // Places the room in the circuit: it takes the circuit's level, outline and inside point.
        public Room NewRoom(Room room, PlanCircuit circuit)
        {
            UV p = circuit.GetPointInside();
            room.LevelId = circuit.Level.Id;
            room.Boundary = circuit.Boundary;
            room.Location = new LocationPoint(new XYZ(p.U, p.V, circuit.Level.Elevation));
            return room;
        }

        // One space in each closed circuit of the level's plan.
        public ICollection<ElementId> NewSpaces2(Level level, Phase phase, View view) =>
            _document.get_PlanTopology(level, phase).Circuits
                .Select(c =>
                {
                    Space space = NewSpace(level, phase, c.GetPointInside());
                    space.Boundary = c.Boundary;
                    return space.Id;
                })
                .ToList();

        // A new space is placed at the point; it has no area until a boundary encloses it.
        public Space NewSpace(Level level, Phase phase, UV point)
        {
            var space = _document.Add(new Space(phase.Id));
            space.LevelId = level.Id;
            space.Location = new LocationPoint(new XYZ(point.U, point.V, level.Elevation));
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
