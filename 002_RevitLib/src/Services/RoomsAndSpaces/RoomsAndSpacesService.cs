/*
 * Creates, reads and deletes Revit rooms and MEP spaces in the document that is active when the
 * service is built. The public async methods hand their synchronous twins to per-operation
 * RevitEventHandler instances and await the result. The synchronous code caches room and space
 * lists, the active phase, a 3D view, per-level floor flags and plan views, and clears them
 * whenever the document reports a change. CreateMissingSpaces runs its strategies in a fixed order
 * inside one transaction group: occupied-space strategies first, which record void seed intents
 * (occupied footprints and cap heights not capped by ceilings), then optional persistence of those
 * intents, then the void strategies that can consume them, and finally one numbering pass. Most
 * point-based placements go through CreateSpaceAndSetUpperLimit, which ray-casts upward in the
 * cached 3D view to set each space's height and rejects spaces that are too low, too small or
 * already covered.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Contracts.Logging;
using Contracts.Revit;
using RevitLib.EventHandlers;
using RevitLib.Helpers;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace RevitLib.Services.RoomsAndSpaces
{
    public sealed partial class RoomsAndSpacesService : IRoomsAndSpacesService, IDisposable
    {
        /// <summary>
        /// The document every query, transaction and change check works on; it is readonly, so the
        /// service stays bound to the document that was active at construction.
        /// </summary>
        private readonly Document _doc;
        private readonly ILogger? _logger;
        /// <summary>
        /// Caller-supplied phase; when it is null, ActivePhase falls back to the document's last
        /// phase and caches that in _activePhase until the next document change.
        /// </summary>
        private readonly Phase? _phase;
        private Phase? _activePhase;
        /// <summary>
        /// Filled lazily by GetAllRooms and GetAllSpaces and reset to null by ClearCache, so the
        /// first read after any model change queries the document again.
        /// </summary>
        private IReadOnlyList<RoomData>? _allRooms;
        private IReadOnlyList<SpaceData>? _allSpaces;
        /// <summary>
        /// The 3D view used for every upward and downward ray cast; set by GetNonTemplateView3D and
        /// cleared on document change so a deleted or edited view is looked up again.
        /// </summary>
        private View3D? _view3d;
        private bool _disposed;
        /// <summary>
        /// Hooks the application's DocumentChanged event to OnDocumentChanged; it is disposed first
        /// in Dispose so no cache clearing runs while the handlers are being disposed.
        /// </summary>
        private readonly DocumentChangedSubscription _documentChangedSubscription;
        /// <summary>
        /// The constructor reads the active document from the UI application, so it fails if no
        /// document is open, and passes the constructing thread's dispatcher to the change
        /// subscription.
        /// </summary>
        public RoomsAndSpacesService(UIApplication app, Phase? phase = null, ILogService? logService = null)
        {
            _doc = app.ActiveUIDocument.Document;
            // A logger is only obtained when a log service is given; every logging call below uses
            // the null-conditional operator, so a missing logger just drops messages.
            if (logService != null) _logger = logService?.GetLoggerForTag("RevitLib");
            _phase = phase;
            _documentChangedSubscription = new(
                app.Application,
                OnDocumentChanged,
                System.Windows.Threading.Dispatcher.CurrentDispatcher);
        }

        /// <summary>
        /// Phases are enumerated in document order, so Last() picks the final phase; LINQ's Last
        /// throws InvalidOperationException if the document had no phases.
        /// </summary>
        private Phase ActivePhase => _phase ?? (_activePhase ??= _doc.Phases.Cast<Phase>().Last());

        /// <summary>
        /// Resets every cache derived from the model; _voidSeedIntents and _voidSeedRunId are left
        /// alone because CreateMissingSpaces resets them itself at the start of each run.
        /// </summary>
        private void ClearCache()
        {
            _allRooms = null;
            _allSpaces = null;
            _activePhase = null;
            // Floor flags and plan views are keyed by level id and go stale when floors or views
            // are added or removed, so they are dropped together with the lists.
            _levelHasFloor.Clear();
            _viewPlanForLevel.Clear();
            _view3d = null;
        }

        /// <summary>
        /// Called for every document in the application; after Dispose it returns immediately so a
        /// late notification cannot touch the caches.
        /// </summary>
        private void OnDocumentChanged(object? sender, DocumentChangedEventArgs e)
        {
            if (_disposed) return;
            // Only changes to this document clear the caches, and this includes changes committed
            // by the service's own transactions, so values cached before a commit are recomputed
            // after it.
            if (e.GetDocument().Equals(_doc)) ClearCache();
        }

        /// <summary>
        /// Idempotent thanks to _disposed; each event handler is disposed once, after the change
        /// subscription is released.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _documentChangedSubscription.Dispose();
            _getAllRoomsHandler.Dispose();
            _getAllSpacesHandler.Dispose();
            _createRoomsHandler.Dispose();
            _createSpacesHandler.Dispose();
            _spaceRoomAssocHandler.Dispose();
            _deleteRoomsHandler.Dispose();
            _deleteSpacesHandler.Dispose();
            _turnOnVolumeComputationsHandler.Dispose();
        }

        /// <summary>
        /// One handler per async operation; the string is a label for that handler, and every async
        /// wrapper below awaits ExecuteAsync with a lambda that ignores both handler arguments and
        /// calls the synchronous method on _doc.
        /// </summary>
        private readonly RevitEventHandler<IReadOnlyList<RoomData>> _getAllRoomsHandler = new(nameof(GetAllRooms));
        private readonly RevitEventHandler<IReadOnlyList<SpaceData>> _getAllSpacesHandler = new("GetAllSpaces");
        private readonly RevitEventHandler<List<RoomData>> _createRoomsHandler = new("CreateMissingRooms");
        private readonly RevitEventHandler<List<SpaceData>> _createSpacesHandler = new("CreateMissingSpaces");
        private readonly RevitEventHandler<List<SpaceData>> _spaceRoomAssocHandler = new("GetSpaceToRoomAssociations");
        private readonly RevitEventHandler<(bool, int, string)> _deleteRoomsHandler = new("DeleteAllRooms");
        private readonly RevitEventHandler<(bool, int, string)> _deleteSpacesHandler = new("DeleteAllSpaces");
        private readonly RevitEventHandler<bool> _turnOnVolumeComputationsHandler = new("TurnOnVolumeComputations");

        /// <summary>
        /// The result is the same cached list GetAllRooms returns, wrapped read-only.
        /// </summary>
        public async Task<IReadOnlyList<RoomData>> GetAllRoomsAsync() =>
            await _getAllRoomsHandler.ExecuteAsync((_, _) => GetAllRooms());

        public async Task<IReadOnlyList<SpaceData>> GetAllSpacesAsync() =>
            await _getAllSpacesHandler.ExecuteAsync((_, _) => GetAllSpaces());

        public async Task<List<SpaceData>> GetSpaceToRoomAssociationsAsync() =>
            await _spaceRoomAssocHandler.ExecuteAsync((_, _) => GetSpaceToRoomAssociations());

        /// <summary>
        /// Errors inside deletion come back in the tuple rather than as an exception, because
        /// DeleteAllRooms catches and rolls back itself.
        /// </summary>
        public async Task<(bool Success, int DeletedCount, string Message)> DeleteAllRoomsAsync() =>
            await _deleteRoomsHandler.ExecuteAsync((_, _) => DeleteAllRooms());

        public async Task<(bool Success, int DeletedCount, string Message)> DeleteAllSpacesAsync() =>
            await _deleteSpacesHandler.ExecuteAsync((_, _) => DeleteAllSpaces());

        /// <summary>
        /// When trimToCeilingHeight is true, rooms are trimmed after creation, in a second
        /// transaction group.
        /// </summary>
        public async Task<List<RoomData>> CreateMissingRoomsAsync(bool trimToCeilingHeight = false) =>
            await _createRoomsHandler.ExecuteAsync((_, _) => CreateMissingRooms(trimToCeilingHeight));

        public async Task<List<SpaceData>> CreateMissingSpacesAsync(CreateSpacesOptions options) =>
            await _createSpacesHandler.ExecuteAsync((_, _) => CreateMissingSpaces(options));

        /// <summary>
        /// Returns true only when volume computation was switched on by this call, false when it
        /// was already on.
        /// </summary>
        public async Task<bool> TurnOnVolumeComputationsAsync() =>
            await _turnOnVolumeComputationsHandler.ExecuteAsync((_, _) => TurnVolumeComputations());

        /// <summary>
        /// Space checks in this class compare Space.Volume against minimum volumes. The method
        /// reads the document's area and volume settings; when ComputeVolumes is already true it
        /// returns false without opening a transaction, otherwise it flips the flag inside
        /// TransactionScope.Run and throws if that run reports failure.
        /// </summary>
        private bool TurnVolumeComputations()
        {
            var settings = AreaVolumeSettings.GetAreaVolumeSettings(_doc);
            if (!settings.ComputeVolumes)
            {
                if (!TransactionScope.Run(_doc, "Turn on volume computations", () =>
                {
                    settings.ComputeVolumes = true;
                }))
                {
                    throw new Exception("Failed to turn on volume computations.");
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            } 
        }

        #region Rooms & Spaces methods

        /// <summary>
        /// The first call queries the document and later calls reuse the list until a document
        /// change clears it; the same list instance is returned each time.
        /// </summary>
        public IReadOnlyList<RoomData> GetAllRooms() => _allRooms ??= LoadRooms();

        /// <summary>
        /// Filters the cached list by level id and returns a new read-only wrapper, so callers
        /// never hold a reference to the cache itself; an unknown level id gives an empty list.
        /// </summary>
        public IReadOnlyList<RoomData> GetRooms(long levelId)
        {
            var rooms = new List<RoomData>();
            rooms.AddRange(GetAllRooms().Where(r => r.LevelId == levelId));
            return rooms.AsReadOnly();
        }

        /// <summary>
        /// Same caching rule as GetAllRooms, with space kind inferred from the name and no room
        /// association.
        /// </summary>
        public IReadOnlyList<SpaceData> GetAllSpaces() => _allSpaces ??= LoadSpaces();

        public IReadOnlyList<SpaceData> GetSpaces(long levelId)
        {
            var spaces = new List<SpaceData>();
            spaces.AddRange(GetAllSpaces().Where(s => s.LevelId == levelId));
            return spaces.AsReadOnly();
        }

        /// <summary>
        /// Rooms with zero area, such as unplaced or unenclosed rooms, are skipped, so
        /// DeleteAllRooms can remove more rooms than this list reports.
        /// </summary>
        private IReadOnlyList<RoomData> LoadRooms()
        {
            var rooms = new List<RoomData>();
            rooms.AddRange([.. new FilteredElementCollector(_doc)
                .WherePasses(new RoomFilter())
                .Cast<Room>().Where(r => r.Area > 0).Select(MapRoom)]);
            return rooms.AsReadOnly();
        }

        /// <summary>
        /// Same zero-area rule as LoadRooms, applied to MEP spaces via SpaceFilter.
        /// </summary>
        private IReadOnlyList<SpaceData> LoadSpaces()
        {
            var spaces = new List<SpaceData>();
            spaces.AddRange([.. new FilteredElementCollector(_doc)
                .WherePasses(new SpaceFilter())
                .Cast<Space>().Where(s => s.Area > 0).Select(MapSpace)]);
            return spaces.AsReadOnly();
        }

        /// <summary>
        /// VoidGridSpaceName begins with VoidSpaceName, so InferSpaceKind treats grid-sampled voids
        /// as voids as well; changing either string changes how existing spaces are classified on
        /// reload.
        /// </summary>
        public const string VoidSpaceName = "Ceiling Void";
        public const string OccupiedSpaceName = "Occupied Space";
        public const string VoidGridSpaceName = "Ceiling Void Grid Space";
        public const string OccupiedGridSpaceName = "Grid Space";
        private const string SpaceTagFamilyFileName = "SpaceTag.rfa";
        public static readonly bool UseHitLevelForUpperLimit = false;
        /// <summary>
        /// All lengths are converted to Revit internal feet once at type load; for example 3000 mm
        /// becomes about 9.84 ft and 1500 mm about 4.92 ft.
        /// </summary>
        public static readonly double SpaceDefaultLimitOffset = UnitUtils.ConvertToInternalUnits(3000.0, UnitTypeId.Millimeters);
        /// <summary>
        /// A space whose ray-cast cap is less than this above its base is rejected in
        /// CreateSpaceAndSetUpperLimit, and upper-limit offsets are never set below it.
        /// </summary>
        public static readonly double MinOccupiedSpaceHeight = UnitUtils.ConvertToInternalUnits(1500.0, UnitTypeId.Millimeters);
        public static readonly double MinVoidHeight = UnitUtils.ConvertToInternalUnits(50.0, UnitTypeId.Millimeters);
        /// <summary>
        /// Volume floors used by RegenerateAndCheckSpace and the AutoPlace clean-up: 0.4 m³ for
        /// occupied spaces and 0.01 m³ for voids.
        /// </summary>
        public static readonly double MinOccupiedSpaceVolume = UnitUtils.ConvertToInternalUnits(0.4, UnitTypeId.CubicMeters);
        public static readonly double MinVoidSpaceVolume = UnitUtils.ConvertToInternalUnits(0.01, UnitTypeId.CubicMeters);
        /// <summary>
        /// 0.36 m² is about 3.875 ft², the area of a 0.6 m square; smaller plan circuits are
        /// ignored by every circuit-based placement.
        /// </summary>
        public static readonly double MinPlanCircuitArea = UnitUtils.ConvertToInternalUnits(0.36, UnitTypeId.SquareMeters);
        /// <summary>
        /// Rooms are looked up 500 mm above the level, so a room whose volume starts higher than
        /// that at a point is not found there.
        /// </summary>
        public static readonly double ProbeHeightAboveFloorForRoomDetection = UnitUtils.ConvertToInternalUnits(500.0, UnitTypeId.Millimeters);
        public static readonly double ProbeHeightAboveLevelForOccupiedSpaces = UnitUtils.ConvertToInternalUnits(500.0, UnitTypeId.Millimeters);
        /// <summary>
        /// Void probes start only 150 mm above their base, against 500 mm for occupied spaces, so
        /// thin plenums still get a probe point inside them.
        /// </summary>
        public static readonly double ProbeHeightAboveLevelForVoids = UnitUtils.ConvertToInternalUnits(150.0, UnitTypeId.Millimeters);
        public static readonly double LargeSearchDistance = UnitUtils.ConvertToInternalUnits(30.0, UnitTypeId.Meters);
        /// <summary>
        /// About 3.28 ft; TryGetBaseOffset ignores floor tops lying further than this below the
        /// level elevation.
        /// </summary>
        public static readonly double MaxFloorDropBelowLevelDatum = UnitUtils.ConvertToInternalUnits(1000.0, UnitTypeId.Millimeters);
        /// <summary>
        /// Passed to GetTopFaceProbePoints as the minimum spacing between probe points on a
        /// ceiling's top face.
        /// </summary>
        public static readonly double AboveCeilingProbePointsMinSeparation = UnitUtils.ConvertToInternalUnits(1500.0, UnitTypeId.Millimeters);
        /// <summary>
        /// Margin added to a void's base offset before it is compared with the level's computation
        /// height.
        /// </summary>
        public static readonly double SmallCompHeightOffset = UnitUtils.ConvertToInternalUnits(10.0, UnitTypeId.Millimeters);
        public static bool ReuseExistingLevelsForVoidSpaces { get; } = true;
        /// <summary>
        /// Per-level caches; both store negative results too (false or a null view), so levels
        /// without floors or plan views are not queried again until the next change.
        /// </summary>
        private readonly Dictionary<ElementId, bool> _levelHasFloor = [];
        private readonly Dictionary<ElementId, ViewPlan> _viewPlanForLevel = [];
        /// <summary>
        /// Intents gathered during one CreateMissingSpaces run; cleared at the start of the run and
        /// trimmed back when an AutoPlace transaction is not committed.
        /// </summary>
        private readonly List<VoidSeedIntent> _voidSeedIntents = [];
        /// <summary>
        /// Stamped into each intent's ProducedByRun so intents from different runs can be told
        /// apart.
        /// </summary>
        private string _voidSeedRunId = "";

        /// <summary>
        /// Area is converted to square metres but the location coordinates stay in internal feet; X
        /// and Y are null when the room has no point location, and PhaseName is null when the
        /// phase-created parameter is missing.
        /// </summary>
        private static RoomData MapRoom(Room room)
        {
            var loc = room.Location as LocationPoint;
            return new RoomData(
                Id: room.Id.Value,
                Name: room.Name,
                Number: room.Number,
                LevelId: room.LevelId.Value,
                LevelName: room.Level?.Name ?? string.Empty,
                AreaM2: UnitUtils.ConvertFromInternalUnits(room.Area, UnitTypeId.SquareMeters),
                LocationX: loc?.Point.X,
                LocationY: loc?.Point.Y,
                PhaseName: room.get_Parameter(BuiltInParameter.PHASE_CREATED)?.AsValueString());
        }

        /// <summary>
        /// Used by LoadSpaces: kind comes from the name, no room association is known and the
        /// creation method is Unknown.
        /// </summary>
        private static SpaceData MapSpace(Space space)
            => MapSpace(space, null, InferSpaceKind(space), SpaceCreationMethod.Unknown);

        /// <summary>
        /// Same field layout as MapRoom, with location left in feet and area in square metres, plus
        /// the association, kind and creation method supplied by the caller.
        /// </summary>
        private static SpaceData MapSpace(
            Space space,
            long? associatedRoomId,
            MepSpaceKind spaceKind,
            SpaceCreationMethod creationMethod)
        {
            var loc = space.Location as LocationPoint;
            return new SpaceData(
                Id: space.Id.Value,
                Name: space.Name,
                Number: space.Number,
                LevelId: space.LevelId.Value,
                LevelName: space.Level?.Name ?? string.Empty,
                AreaM2: UnitUtils.ConvertFromInternalUnits(space.Area, UnitTypeId.SquareMeters),
                LocationX: loc?.Point.X,
                LocationY: loc?.Point.Y,
                SpaceType: space.SpaceType.ToString(),
                AssociatedRoomId: associatedRoomId,
                SpaceKind: spaceKind,
                CreationMethod: creationMethod);
        }

        // Revit doesn't expose a separate category for void spaces, so the
        // Name field decides.
        private static MepSpaceKind InferSpaceKind(Space space)
        {
            // Any name that starts with "Ceiling Void", ignoring case, counts as a void; grid-sampled
            // voids are named "Ceiling Void Grid Space" so they count too.
            var name = space.Name;
            // A null name makes the comparison null, which is not true, so nameless spaces count
            // as occupied.
            if (name?.StartsWith(VoidSpaceName, StringComparison.OrdinalIgnoreCase) == true)
            {
                return MepSpaceKind.CeilingVoid;
            }
            return MepSpaceKind.Occupied;
        }

        /// <summary>
        /// Classifies each space with area by probing for a room at the vertical middle of its
        /// band, ignoring its name. Example: level at 0 ft, base offset 0, upper limit level at 10
        /// ft and limit offset 0 give a probe at z = 5 ft. A space without a point location, or
        /// with no room of positive area at the probe, is reported as a ceiling void with no room
        /// id.
        /// </summary>
        public List<SpaceData> GetSpaceToRoomAssociations()
        {
            var phase = ActivePhase;
            return new FilteredElementCollector(_doc)
                .WherePasses(new SpaceFilter())
                .Cast<Space>().Where(s => s.Area > 0).Select(s =>
                {
                    var loc = (s.Location as LocationPoint)?.Point;
                    long? roomId = null;
                    var spaceKind = MepSpaceKind.CeilingVoid;
                    if (loc != null)
                    {
                        var level = _doc.GetElement(s.LevelId) as Level;
                        // The base falls back to the space's own location Z when its level element
                        // cannot be found.
                        var bottom = (level?.Elevation ?? loc.Z) + s.BaseOffset;
                        // The top prefers the upper-limit level, then the space's own level, then
                        // the location Z, and adds LimitOffset in every case.
                        var top = (s.UpperLimit?.Elevation ?? level?.Elevation ?? loc.Z) + s.LimitOffset;
                        if (_doc.GetRoomAtPoint(new XYZ(loc.X, loc.Y, (bottom + top) / 2), phase) is Room room &&
                            room.Area > 0)
                        {
                            roomId = room.Id.Value;
                            spaceKind = MepSpaceKind.Occupied;
                        }
                    }
                    return MapSpace(s, roomId, spaceKind, SpaceCreationMethod.Unknown);
                }).ToList();
        }

        // ---- Deletion ---------------------------------------------------- 

        public (bool Success, int Count, string ErrorMessage) DeleteAllRooms()
        {
            // Collects every room instance by category, including unplaced ones that LoadRooms
            // skips; an empty model returns success with zero without opening a transaction.
            var roomIds = new FilteredElementCollector(_doc)
                .OfCategory(BuiltInCategory.OST_Rooms)
                .WhereElementIsNotElementType()
                .ToElementIds()
                .ToList();
            if (roomIds.Count == 0) return (true, 0, "");
            using var transaction = new Transaction(_doc, "Delete all Rooms");
            transaction.Start();
            try
            {
                // The reported count is the number of room ids requested, not the number of
                // elements Revit removes along with them.
                _doc.Delete(roomIds);
                transaction.Commit();
                return (true, roomIds.Count, "");
            }
            catch (Exception ex)
            {
                // Any exception rolls back the whole deletion and comes back as a failed tuple
                // with count zero instead of propagating.
                transaction.RollBack();
                return (false, 0, "Exception deleting rooms: " + ex.Message);
            }
        }

        public (bool Success, int Count, string ErrorMessage) DeleteAllSpaces()
        {
            // Unlike DeleteAllRooms, the transaction is opened even when there are no spaces,
            // because seed levels and stored intents are cleared regardless.
            var spaceIds = new FilteredElementCollector(_doc)
                .OfCategory(BuiltInCategory.OST_MEPSpaces)
                .WhereElementIsNotElementType()
                .ToElementIds();

            using var transaction = new Transaction(_doc, "Delete All Spaces");
            transaction.Start();
            try
            {
                if (spaceIds.Count > 0)
                    _doc.Delete(spaceIds);
                // Drop the seed levels along with the spaces and clear the
                // stored void seed intents.
                ClusterSpaceSeeder.DeleteAllSeedLevels(_doc);
                // Spaces, seed levels and stored intents go in one transaction, so a failure in
                // any of them rolls back all three.
                VoidSeedIntentStore.Clear(_doc);
                transaction.Commit();
                return (true, spaceIds.Count, "");
            }
            catch (Exception ex)
            {
                transaction.RollBack();
                return (false, 0, "Error deleting spaces: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the first non-template 3D view without an active section box and caches it. If
        /// none exists, the second query only chooses the error text: it throws naming a
        /// template-free view whose section box is on, or throws that no such view exists, so it
        /// never returns a view with a section box. The view, cached or fresh, goes through
        /// ValidateAnalysisView on every call.
        /// </summary>
        [MemberNotNull(nameof(_view3d))]
        private View3D GetNonTemplateView3D()
        {
            if (_view3d == null)
            {
                _view3d = new FilteredElementCollector(_doc)
                    .OfClass(typeof(View3D))
                    .Cast<View3D>()
                    .FirstOrDefault(v => !v.IsTemplate && !v.IsSectionBoxActive);
            }
            if (_view3d == null)
            {
                _view3d = new FilteredElementCollector(_doc)
                .OfClass(typeof(View3D))
                .Cast<View3D>()
                .FirstOrDefault(v => !v.IsTemplate);
                if (_view3d != null)
                {
                    throw new InvalidOperationException($"3D view '{_view3d.Name}' has an active section box, which may cause ray-casting to fail. Please disable the section box or create a new 3D view without a section box for space creation.");
                }
                else
                {
                    throw new InvalidOperationException("No non-template 3D view found. Please create a 3D view for space creation.");
                }
            }

            ValidateAnalysisView(_view3d);
            return _view3d;
        }

        /// <summary>
        /// Converts Revit's ArgumentException from get_PlanTopology into false so callers can skip
        /// that level; other exception types still propagate.
        /// </summary>
        private bool TryGetPlanTopology(Level level, Phase phase, [NotNullWhen(true)] out PlanTopology? planTopology)
        {
            try
            {
                planTopology = _doc.get_PlanTopology(level, phase);
                return true;
            }
            catch (Autodesk.Revit.Exceptions.ArgumentException)
            {
                planTopology = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the first non-template plan view generated from the level; a missing view is
        /// cached as null, so later calls return null without a new collector scan.
        /// </summary>
        private ViewPlan? GetViewForLevel(Level level)
        {
            if (!_viewPlanForLevel.TryGetValue(level.Id, out var res))
            {
                res = new FilteredElementCollector(_doc)
                    .OfClass(typeof(ViewPlan))
                    .Cast<ViewPlan>()
                    .FirstOrDefault(v => !v.IsTemplate && v.GenLevel?.Id == level.Id);
                _viewPlanForLevel[level.Id] = res;
            }
            return res;
        }

        /// <summary>
        /// Scans every floor instance for one whose LevelId is this level; floors hosted elsewhere
        /// that reach over the level do not count.
        /// </summary>
        private bool LevelHasFloor(Level level)
        {
            if (!_levelHasFloor.TryGetValue(level.Id, out var res))
            {
                res = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Floors)
                    .WhereElementIsNotElementType()
                    .Any(f => f.LevelId == level.Id);
                _levelHasFloor[level.Id] = res;
            }
            return res;
        }

        #endregion

        #region Rooms

        /// <summary>
        /// Gathers every level in the document and hands them to the overload, which drops those
        /// without floors.
        /// </summary>
        public List<RoomData> CreateMissingRooms(bool trimToCeilingHeight = false)
        {
            var levels = new FilteredElementCollector(_doc)
                .OfClass(typeof(Level))
                .Cast<Level>()
                .ToList();
            return CreateMissingRooms(levels, trimToCeilingHeight);
        }

        /// <summary>
        /// Only levels with a floor are processed, lowest first. All placement runs in one
        /// transaction inside a group; the document is regenerated after each level so the next
        /// level's GetRoomAtPoint and ray casts see the rooms just placed. A Revit
        /// InvalidOperationException rolls the transaction back and is rethrown.
        /// </summary>
        public List<RoomData> CreateMissingRooms(IEnumerable<Level> levels, bool trimToCeilingHeight = false)
        {
            var currentPhase = ActivePhase;
            var createdRooms = new List<RoomData>();

            // Process levels in ascending elevation order.
            var levelList = levels
                .Where(LevelHasFloor)
                .OrderBy(l => l.Elevation)
                .ToList();

            // The 3D view is resolved before any transaction starts, so a missing view throws
            // before the model is touched.
            var view3D = GetNonTemplateView3D();

            using var tg = new TransactionGroup(_doc, "Create Missing Rooms");
            tg.Start();

            using var transaction = new Transaction(_doc, "Place Rooms");
            transaction.Start();

            try
            {
                for (int levelIndex = 0; levelIndex < levelList.Count; levelIndex++)
                {
                    CreateMissingRoomsOnLevel(levelList, levelIndex, currentPhase, view3D, createdRooms);
                    _doc.Regenerate();
                }
                transaction.Commit();
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
            {
                if (transaction.HasStarted()) transaction.RollBack();
                throw;
            }
            // Assimilate merges the placement into one undo step; trimming then runs in its own
            // group and gets the unfiltered level list, so floorless levels can still serve as the
            // level above.
            tg.Assimilate();

            if (trimToCeilingHeight)
            {
                TrimRoomsToCeilingHeight(levels);
            }

            return createdRooms;
        }

        /// <summary>
        /// For one level, visits each plan circuit that has no room and is large enough, finds an
        /// interior point, skips it if a room already exists 500 mm above the level there, and
        /// ray-casts upward; circuits with no hit get no room. Only levelList[levelIndex] is read
        /// from the list.
        /// </summary>
        private void CreateMissingRoomsOnLevel(List<Level> levelList, int levelIndex, Phase phase,
            View3D view3D, List<RoomData> createdRooms)
        {
            var level = levelList[levelIndex];

            if (!TryGetPlanTopology(level, phase, out var planTopology)) return;

            foreach (PlanCircuit circuit in planTopology.Circuits)
            {
                if (circuit.IsRoomLocated || circuit.Area < MinPlanCircuitArea)
                    continue;

                if (!TryGetPointInside(circuit, out var pointInside))
                    continue;

                var probePoint = new XYZ(pointInside.U, pointInside.V, level.Elevation + ProbeHeightAboveFloorForRoomDetection);
                if (_doc.GetRoomAtPoint(probePoint, phase) != null) continue;

                var upperHit = RoomsAndSpacesFunctions.CastRayForUpperBound(new XYZ(pointInside.U, pointInside.V, level.Elevation + ProbeHeightAboveLevelForOccupiedSpaces), null, view3D: view3D);
                if (upperHit == null) continue;

                // NewRoom(phase) makes an unplaced room first; NewRoom(room, circuit) then places
                // that same room into the circuit.
                var newRoom = _doc.Create.NewRoom(phase);
                Room? pl = null;
                try
                {
                    pl = _doc.Create.NewRoom(newRoom, circuit);

                    // If placement failed we still have the bare Room -- delete
                    // it so we don't leave invalid geometry in the model.
                    if (pl == null || (pl.Location as LocationPoint) == null)
                    {
                        _doc.Delete(newRoom.Id);
                        continue;
                    }
                }
                catch (Exception)
                {
                    // Any exception during placement deletes the unplaced room and moves on to the
                    // next circuit instead of aborting the level.
                    _doc.Delete(newRoom.Id);
                    continue;
                }

                // The number combines the level name and element id, for example "Level
                // 1-R123456"; element ids are unique, so numbers do not collide within a level.
                pl.Number = $"{level.Name}-R{pl.Id.Value}";
                // Upper limit is the room's own level plus the height to the element hit by the
                // ray.
                SetRoomHeight(pl, level, upperHit.Value.HostElementId);

                createdRooms.Add(MapRoom(pl));
            }
        }

        /// <summary>
        /// Sets the limit offset from the hit element's top, or the roof-specific elevation,
        /// measured from the level and never below MinOccupiedSpaceHeight; a null element falls
        /// back to that minimum.
        /// </summary>
        private void SetRoomHeight(Room room, Level level, ElementId hitElementId)
        {
            var hitElement = _doc.GetElement(hitElementId);
            room.UpperLimit = level;
            room.LimitOffset = GetLimitOffsetForBoundingElement(level, hitElement, MinOccupiedSpaceHeight);
        }

        #endregion

        #region Rooms TrimToCeilingHeight

        /// <summary>
        /// Lowers rooms whose current top lies above the first element found by an upward ray and
        /// returns how many were changed. Rooms are indexed by level once, before the transaction;
        /// the highest level is skipped because it has no level above to anchor to.
        /// </summary>
        public int TrimRoomsToCeilingHeight(IEnumerable<Level>? levels = null)
        {
            var view3D = GetNonTemplateView3D();

            // Order levels by elevation -- each level needs the level above it.
            var levelList = (levels ?? new FilteredElementCollector(_doc)
                    .OfClass(typeof(Level))
                    .Cast<Level>())
                .OrderBy(l => l.Elevation)
                .ToList();

            int trimmedCount = 0;

            using var tg = new TransactionGroup(_doc, "Trim Rooms to Ceiling Height");
            tg.Start();

            // Index: level id -> rooms on that level
            var roomsByLevel = new FilteredElementCollector(_doc)
                .WherePasses(new RoomFilter())
                .Cast<Room>()
                .Where(r => r.Area > 0)
                .GroupBy(r => r.LevelId)
                .ToDictionary(g => g.Key, g => g.ToList());

            using var transaction = new Transaction(_doc, "Set Room Upper Limits");
            transaction.Start();

            try
            {
                foreach (var level in levelList)
                {
                    // The list is sorted ascending, so this is the nearest higher level; the 0.01
                    // ft (about 3 mm) margin stops a level at the same elevation from counting as
                    // above.
                    var aboveLevel = levelList.FirstOrDefault(l => l.Elevation > level.Elevation + 0.01);
                    if (aboveLevel == null) continue;
                    if (!roomsByLevel.TryGetValue(level.Id, out var roomsOnLevel)) continue;

                    trimmedCount += TrimLevelRooms(
                        _doc, roomsOnLevel, level, aboveLevel, view3D, 0.01);
                }
                transaction.Commit();
            }
            catch (Autodesk.Revit.Exceptions.InvalidOperationException)
            {
                if (transaction.HasStarted()) transaction.RollBack();
                throw;
            }

            tg.Assimilate();

            return trimmedCount;
        }

        /// <summary>
        /// For each room with a point location, casts up from 500 mm above the level and takes the
        /// elevation ClassifyUpperHit returns. Rooms are only ever lowered: if the current top is
        /// at or below that elevation plus the tolerance, nothing changes. Example: level at 0,
        /// level above at 12 ft, current top 12 ft, hit at 9 ft gives UpperLimit = the upper level
        /// and LimitOffset = -3 ft.
        /// </summary>
        private static int TrimLevelRooms(Document doc, List<Room> rooms, Level level,
            Level levelAbove, View3D view3D, double toleranceFt)
        {
            int count = 0;

            foreach (var room in rooms)
            {
                var locationPoint = (room.Location as LocationPoint)?.Point;
                if (locationPoint == null) continue;

                var ray = RoomsAndSpacesFunctions.CastRayForUpperBound(
                    new XYZ(
                        locationPoint.X,
                        locationPoint.Y,
                        level.Elevation + ProbeHeightAboveLevelForOccupiedSpaces),
                    null, view3D: view3D);
                if (ray == null) continue;

                var upperLimit = RoomsAndSpacesFunctions.ClassifyUpperHit(doc, ray.Value).Item1;

                // A room with no upper-limit level is measured from its own level.
                var currentUpperLimit = room.UpperLimit?.Elevation ?? level.Elevation;
                var currentTarget = currentUpperLimit + room.LimitOffset;

                // Current upper limit is already at or below the hit --
                // no change needed.
                if (currentTarget <= upperLimit + toleranceFt) continue;

                room.UpperLimit = levelAbove;
                room.LimitOffset = upperLimit - levelAbove.Elevation;
                count++;
            }

            return count;
        }

        #endregion

        #region Spaces

        // ---- Space creation main entry point ----------------------------- 

        public List<SpaceData> CreateMissingSpaces(CreateSpacesOptions options)
        {
            var allLevels = new FilteredElementCollector(_doc)
                .OfClass(typeof(Level))
                .Cast<Level>()
                .OrderBy(l => l.Elevation)
                .ToList();
            return CreateMissingSpaces(options, allLevels);
        }

        /// <summary>
        /// Runs the selected strategies in a fixed order within one transaction group and returns
        /// every space created in this run that still exists with area, mapped with the kind and
        /// creation method recorded at placement.
        /// </summary>
        private List<SpaceData> CreateMissingSpaces(CreateSpacesOptions options, List<Level> allLevels)
        {
            var phase = ActivePhase;

            // Every space created in this run, keyed by id; strategies add to it with Add, which
            // throws on a duplicate id, and the numbering pass and the result both read from it.
            var pendingSpaces = new Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)>();

            var view3D = GetNonTemplateView3D();

            // Levels with floors (occupied-space source).
            var validFloorLevels = allLevels
                .Where(l => LevelHasFloor(l) && GetViewForLevel(l) != null)
                .OrderBy(l => l.Elevation)
                .ToList();

            // Levels without floors (void-space source).
            var voidLevels = allLevels
                .Where(l => !LevelHasFloor(l) && GetViewForLevel(l) != null)
                .OrderBy(l => l.Elevation)
                .ToList();

            // Each strategy commits its own transactions inside this group; Assimilate at the end
            // merges them all into one undo item.
            using var tg = new TransactionGroup(_doc, "Create Missing Spaces");
            tg.Start();

            // Fresh build: reset the in-flight intents list and generate a
            // unique run id for this invocation.
            _voidSeedIntents.Clear();
            // Format "N" yields 32 hex digits with no hyphens.
            _voidSeedRunId = Guid.NewGuid().ToString("N");

            // --- Occupied space creation strategies ---

            bool anyOccupiedPlaced = false;

                // 1. AutoPlaceSpaces -- single-shot autoplace for occupied spaces
                if (options.AutoPlaceSpaces)
                {
                    // The |= keeps any earlier true; AutoPlaceSpaces returns true only if its
                    // transaction committed.
                    anyOccupiedPlaced |= AutoPlaceSpaces(validFloorLevels, phase, pendingSpaces);
                }

                // 2. CreateRoomSpaces -- each room that lacks a space gets one
                if (options.CreateRoomSpaces)
                {
                    PlaceRoomSpaces(validFloorLevels, view3D, phase, pendingSpaces);
                    // Marked as placed whenever this strategy runs, whether or not it created a
                    // space, which is enough to enable intent persistence below.
                    anyOccupiedPlaced = true;
                }

                // 3. CreateSpacesInUnroomedCircuits -- plan circuits without rooms still get a space
                if (options.CreateSpacesInUnroomedCircuits)
                {
                    PlaceUnspacedPlanCircuits(validFloorLevels, view3D, phase, pendingSpaces);
                    anyOccupiedPlaced = true;
                }

                // 4. CreateSpacesWithGridSampling -- fill remaining gaps on occupied levels
                if (options.CreateOccupiedSpacesWithGridSampling)
                {
                    // A non-positive GridSpacingMm falls back to 1500 mm (about 4.92 ft), so the
                    // grid step used below is always positive.
                    var gridOptions = new CreateSpacesWithGridOptions
                    {
                        GridSpacingFeet = options.GridSpacingMm > 0
                        ? UnitUtils.ConvertToInternalUnits(options.GridSpacingMm,
                                        UnitTypeId.Millimeters)
                        : UnitUtils.ConvertToInternalUnits(1500.0,
                                        UnitTypeId.Millimeters),
                    };
                    // All levels are passed; CreateOccupiedSpacesWithGridSampling keeps only those
                    // with floors.
                    this.CreateOccupiedSpacesWithGridSampling(allLevels, gridOptions, pendingSpaces);
                    anyOccupiedPlaced = true;
                }

                // Persist the collected void seed intents when requested and
                // any occupied strategy ran.
                if (anyOccupiedPlaced && options.PersistVoidSeedIntents)
                {
                    // Persistence runs before the void strategies so ResolveVoidSeedIntents reads
                    // the merged list. Fresh intents are reduced to one per source, keeping the
                    // lowest cap, and replace stored intents with the same source key; stored
                    // intents for other sources are kept. Example: stored Room 10 and Room 11,
                    // fresh Room 10 with caps 9 ft and 8 ft: the store ends with Room 11 and Room
                    // 10 capped at 8 ft.
                    TransactionScope.Run(
                        _doc,
                        "Store Void Seed Intents",
                        tx =>
                        {
                            // One intent per source, the one with the lowest cap.
                            var freshIntents = _voidSeedIntents
                                .GroupBy(i => (i.SourceCategory, i.SourceId))
                                .Select(g => g.OrderBy(i => i.CapZ).First())
                                .ToList();
                            var freshKeys = freshIntents
                                .Select(i => (i.SourceCategory, i.SourceId))
                                .ToHashSet();
                            var mergedIntents = VoidSeedIntentStore.Read(_doc)
                                .Where(i => !freshKeys.Contains((i.SourceCategory, i.SourceId)))
                                .ToList()
                                .Concat(freshIntents).ToList();
                            VoidSeedIntentStore.Write(_doc, mergedIntents);
                            tx.Commit();
                        });
                }

                // 5. CreateVoidSpacesAboveCeilings -- void spaces from ceiling faces
                if (options.CreateVoidSpacesAboveCeilings)
                {
                    // Creates void spaces above the top face of each ceiling, anchored to levels
                    // chosen by FindAnchorLevelForVoid.
                    CreateVoidSpacesAboveCeilings(allLevels, pendingSpaces);
                }

                // 6. CreateVoidSpacesWithGridSampling -- plenum levels (no floors, ceilings detected by ray cast)
                if (options.CreateVoidSpacesWithGridSampling)
                {
                    // Same spacing rule as the occupied grid strategy.
                    var gridOptions = new CreateSpacesWithGridOptions
                    {
                        GridSpacingFeet = options.GridSpacingMm > 0
                        ? UnitUtils.ConvertToInternalUnits(options.GridSpacingMm,
                                        UnitTypeId.Millimeters)
                        : UnitUtils.ConvertToInternalUnits(1500.0,
                                        UnitTypeId.Millimeters),
                    };
                    CreateVoidSpacesWithGridSampling(allLevels, gridOptions, pendingSpaces);
                }

                if (options.CreateVoidSpacesWithPlanTopology)
                {
                    // Uses the floorless levels that have a plan view, placing one void per plan
                    // circuit.
                    PlaceVoidAndPlenumSpacesWithPlanTopology(voidLevels, allLevels, view3D, phase, pendingSpaces);
                }

                // 7. CreateVoidSpacesFromCeilingGroups -- clustered plenum path
                if (options.CreateVoidSpacesFromCeilingGroups)
                {
                    // Seed intents come from memory or from the document store depending on
                    // PersistVoidSeedIntents.
                    PlaceVoidSpacesFromCeilingGroups(view3D, phase, pendingSpaces,
                        options.SteppedVoidStrategy,
                        seedIntents: ResolveVoidSeedIntents(options));
                }
                // Single-source numbering at the end of the run, checked
                // against every number already in the model.
                AssignSpaceNumbers(pendingSpaces); // in a separate transaction
                // Not reached when a strategy throws, so the committed work is not merged into one
                // undo item in that case.
                tg.Assimilate();

                // Ids whose elements were deleted later in the run, or whose spaces now have zero
                // area, are dropped from the result.
                return [.. pendingSpaces.Keys
                    .Select(id => _doc.GetElement(id) as Space)
                    .Where(s => s != null && s.Area > 0)
                    .Select(s => MapSpace(s!, pendingSpaces[s!.Id].AssociatedRoomId, pendingSpaces[s!.Id].SpaceKind,
                            pendingSpaces[s!.Id].CreationMethod))];
        }

        /// <summary>
        /// Renumbers the run's spaces per level as "&lt;level name&gt;-S###" for occupied and
        /// "&lt;level name&gt;-P###" for voids. The set of taken numbers is seeded with every
        /// non-empty space number in the model, including the current numbers of the spaces being
        /// renumbered, and each new number is added to it. Example: on level "L1" with "L1-S001"
        /// already taken, the first occupied space gets "L1-S002".
        /// </summary>
        private void AssignSpaceNumbers(
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            using var txn = new Transaction(_doc, "Number Spaces");
            txn.Start();
            try
            {
                var existingNumbers = new HashSet<string>(
                    new FilteredElementCollector(_doc)
                        .OfClass(typeof(SpatialElement))
                        .OfCategory(BuiltInCategory.OST_MEPSpaces)
                        .Cast<Space>()
                        .Select(s => s.Number).Where(n => !string.IsNullOrEmpty(n)));

                // Group by level; numbers stay unique against the whole model.
                foreach (var levelGroup in pendingSpaces
                    .Select(kvp => (Space: _doc.GetElement(kvp.Key) as Space, kvp.Value.SpaceKind))
                    .Where(x => x.Space != null && x.Space!.Area > 0)
                    .GroupBy(x => x.Space!.LevelId))
                {
                    var levelElem = _doc.GetElement(levelGroup.Key) as Level;
                    // A missing level element gives the generic prefix "Level".
                    var levelLabel = levelElem?.Name ?? "Level";

                    // Spaces are numbered by X then Y of their location; spaces without a location
                    // sort last.
                    var sideOrder = levelGroup
                        .Select(tuple => (
                            Space: tuple.Space!,
                            SpaceKind: tuple.SpaceKind,
                            Origin: (tuple.Space!.Location as LocationPoint)?.Point))
                        .OrderBy(x => x.Origin?.X ?? double.MaxValue).ThenBy(x => x.Origin?.Y ?? double.MaxValue);

                    var occupiedCounter = 0;
                    var voidCounter = 0;
                    foreach (var sideItem in sideOrder)
                    {
                        var spaceItem = sideItem.Space;
                        var isVoid = sideItem.SpaceKind == MepSpaceKind.CeilingVoid;
                        var sKind = isVoid ? "P" : "S";
                        string newNumber;
                        do
                        {
                            var counter = isVoid ? ++voidCounter : ++occupiedCounter;
                            // D3 pads to three digits, so the 1000th space on a level gets a
                            // four-digit suffix.
                            newNumber = $"{levelLabel}-{sKind}{counter:D3}";
                        }
                        while (!existingNumbers.Add(newNumber));

                        spaceItem.Number = newNumber;
                    }
                }
                txn.Commit();
            }
            catch (Exception)
            {
                // Any failure rolls back all numbering and is rethrown, aborting the run before
                // the group is assimilated.
                if (txn.HasStarted()) txn.RollBack();
                throw;
            }
        }

        /// <summary>
        /// Regenerates so Area and Volume reflect the new limits, then deletes the space if it has
        /// no area or too little volume. The second regenerate only happens when the deleted space
        /// had area. A false result means the space is gone and must not be used by the caller.
        /// </summary>
        private static bool RegenerateAndCheckSpace(Document doc, Space space, double minVolume)
        {
            doc.Regenerate();
            if (space.Area <= 0.0 || space.Volume < minVolume)
            {
                var hadArea = space.Area > 0.0;
                doc.Delete(space.Id);
                if (hadArea) doc.Regenerate();
                return false;
            }
            return true;
        }

        // ---- A. AutoPlaceSpaces -----------------------------------------

        private bool AutoPlaceSpaces(
            List<Level> occupiedLevels,
            Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // The intent count is taken before the transaction so intents recorded inside an
            // uncommitted run can be removed afterwards.
            var spacesPlaced = false;
            var intentCountBefore = _voidSeedIntents.Count;
            // The transaction is committed only when the clean-up left at least one new space in
            // pendingSpaces.
            TransactionScope.Run(
                _doc,
                "AutoPlaceSpaces",
                tx =>
                {
                    if (AutoPlaceAndCleanUpSpaces(occupiedLevels, phase, pendingSpaces))
                    {
                        tx.Commit();
                        spacesPlaced = true;
                    }
                    // else: no valid spaces found, transaction not committed - no changes made
                });

            // Intents recorded for placements that were not committed are
            // discarded.  Truncate back to the snapshot.
            if (!spacesPlaced && _voidSeedIntents.Count > intentCountBefore)
            {
                _voidSeedIntents.RemoveRange(intentCountBefore,
                    _voidSeedIntents.Count - intentCountBefore);
            }

            return spacesPlaced;
        }

        /// <summary>
        /// Calls NewSpaces2 level by level, then removes generated spaces that are too small, lie
        /// outside the floor slab with no room over them, or sit inside a space on a lower level.
        /// Survivors get an upper limit from the upward ray and are added to pendingSpaces. Returns
        /// true only if pendingSpaces grew.
        /// </summary>
        private bool AutoPlaceAndCleanUpSpaces(List<Level> levels, Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            var initialPendingCount = pendingSpaces.Count;
            var view3D = GetNonTemplateView3D();

            if (levels.Count == 0) return false;

            // No spaces are generated when no space tag type exists and none can be loaded.
            if (!EnsureSpaceTagFamilyAvailable())
            {
                _logger?.LogWarning("AutoPlaceSpaces skipped: no space tag family is available.");
                return false;
            }

            foreach (var level in levels)
            {
                var viewPlan = GetViewForLevel(level);
                if (viewPlan == null) continue;

                try
                {
                    // NewSpaces2 fills the level's enclosed regions in the given plan view; the
                    // regenerate makes their area, volume and location current before the checks
                    // below.
                    var ids = _doc.Create.NewSpaces2(level, phase, viewPlan);
                    _doc.Regenerate();

                    if (ids.Count == 0) continue;

                    // Spaces with no element or no point location are left out of the checks
                    // entirely: they are neither deleted nor added to pendingSpaces.
                    List<(Space Space, XYZ Origin)> spaces = [.. ids
                        .Select(id => _doc.GetElement(id) as Space)
                        .Select(s => (Space: s, Origin: (s?.Location as LocationPoint)?.Point))
                        .Where(x => x.Space != null && x.Origin != null)
                        .Select(x => (x.Space!, x.Origin!))];

                    // Spaces on lower levels, used for the de-dupe check.
                    var lowerLevelSpaces = new FilteredElementCollector(_doc)
                        .OfCategory(BuiltInCategory.OST_MEPSpaces)
                        .WhereElementIsNotElementType()
                        .Cast<Space>()
                        .Where(s => s.Area > 0 && s.Level.Elevation < level.Elevation)
                        .ToList();

                    var modified = false;
                    var intentCandidates = new List<(Space Space, ElementId HitElementId, double CapZ, long SourceId, VoidSeedSource Source)>();

                    foreach (var (space, origin) in spaces)
                    {
                        // This check runs before any upper limit is set, so it uses the height
                        // NewSpaces2 gave the space.
                        if (space.Area <= 0.0 || space.Volume < MinOccupiedSpaceVolume)
                        {
                            _doc.Delete(space.Id);
                            modified = true;
                            continue;
                        }

                        // Reject if the space is outside the floor slab
                        // footprint, unless an existing room covers it.
                        var probePoint = new XYZ(
                            origin.X,
                            origin.Y,
                            level.Elevation + ProbeHeightAboveFloorForRoomDetection);
                        var roomAtPoint = _doc.GetRoomAtPoint(probePoint, phase);
                        // A space over no slab of this level is kept only if a room is found 500
                        // mm above the level at its location.
                        if (roomAtPoint == null && !RoomsAndSpacesFunctions.IsPointOverLevelFloor(_doc, level, origin))
                        {
                            _doc.Delete(space.Id);
                            modified = true;
                            continue;
                        }

                        // Deletes the new space when its origin already lies in a space on a lower
                        // level.
                        if (RoomsAndSpacesFunctions.IsLocationInsideAnotherSpace(lowerLevelSpaces, origin))
                        {
                            _doc.Delete(space.Id);
                            modified = true;
                            continue;
                        }

                        var hitOut = RoomsAndSpacesFunctions.CastRayForUpperBound(
                            new XYZ(
                                origin.X,
                                origin.Y,
                                level.Elevation + ProbeHeightAboveLevelForOccupiedSpaces),
                            null, view3D: view3D);

                        // With no hit the space keeps its generated height but is still added to
                        // pendingSpaces.
                        if (hitOut != null)
                        {
                            var (limitLevel, limitOffset) = GetOccupiedSpaceUpperLimit(
                                level, hitOut.Value.HostElementId);
                            space.UpperLimit = limitLevel;
                            space.LimitOffset = limitOffset;
                            modified = true;

                            // The cap is the hit's BottomZ; the source is the room when one was
                            // found at the probe, otherwise the space itself.
                            intentCandidates.Add((
                                space,
                                hitOut.Value.HostElementId,
                                hitOut.Value.BottomZ,
                                roomAtPoint?.Id.Value ?? space.Id.Value,
                                roomAtPoint != null ? VoidSeedSource.Room : VoidSeedSource.Space));
                        }

                        pendingSpaces.Add(
                            space.Id,
                            (roomAtPoint?.Id.Value,
                            MepSpaceKind.Occupied,
                            SpaceCreationMethod.AutoPlaced));
                    }

                    // One regenerate per level instead of per space.
                    if (modified) _doc.Regenerate();

                    foreach (var candidate in intentCandidates)
                    {
                        // Spaces that lost their area after the new limits are not recorded as
                        // intents.
                        if (candidate.Space.Area <= 0.0) continue;
                        RecordVoidSeedIntent(candidate.Space, level, candidate.Source, candidate.SourceId,
                            candidate.HitElementId, candidate.CapZ, phase);
                    }
                }
                catch (Exception ex)
                {
                    var msg = $"# An unexpected exception occurred in AutoPlaceAndCleanUpSpaces for level {level.Name}: {ex.GetType().Name} — {ex.Message}";
                    _logger?.LogError(msg);
                }
            }

            // Report whether any spaces were actually placed
            return pendingSpaces.Count > initialPendingCount;
        }

        // ---- B. CreateRoomSpaces ----------------------------------------

        private void PlaceRoomSpaces(
            List<Level> validFloorLevels,
            View3D view3D,
            Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Index existing rooms by level for easy lookup.
            var roomsByLevel = new FilteredElementCollector(_doc)
                .WherePasses(new RoomFilter())
                .Cast<Room>()
                .Where(r => r.Area > 0)
                .GroupBy(r => r.LevelId)
                .ToDictionary(g => g.Key, g => g.ToList());

            // No warning suppression here -- failures bubble up as exceptions.
            RevitLib.Helpers.TransactionScope.Run(
                _doc,
                "Place Room Spaces",
                tx =>
                {
                    // For every room with area on a floor level, tries to place an occupied space
                    // named after the room at the room's location point. No check here skips rooms
                    // that already have a space; the band check inside CreateSpaceAndSetUpperLimit
                    // stops a duplicate where a space already occupies that point.
                    try
                    {
                        foreach (var level in validFloorLevels)
                        {
                            if (!roomsByLevel.TryGetValue(level.Id, out var roomsOnLevel))
                                continue;

                            foreach (var room in roomsOnLevel)
                            {
                                var locationPoint = (room.Location as LocationPoint)?.Point;
                                if (locationPoint == null) continue;

                                var space = CreateSpaceAndSetUpperLimit(
                                    MepSpaceKind.Occupied,
                                    room.Name,
                                    level,
                                    phase,
                                    view3D,
                                    locationPoint.X, locationPoint.Y,
                                    level.Elevation,
                                    traceContext: "PlaceRoomSpaces",
                                    baseOffset: null,
                                    out var upperHitId,
                                    out var upperHitZ);

                                if (space != null)
                                {
                                    // The room id is stored as the association and the creation
                                    // method marks the space as placed for a room.
                                    pendingSpaces.Add(space.Id, (room.Id.Value, MepSpaceKind.Occupied, SpaceCreationMethod.PlacedForRoom));

                                    // Remember that this occupied space has a room source.
                                    if (upperHitId != null && upperHitZ != null)
                                    {
                                        RecordVoidSeedIntent(space, level,
                                            VoidSeedSource.Room, room.Id.Value,
                                            upperHitId, upperHitZ.Value, phase);
                                    }
                                }
                            }
                        }
                        // Commits only after every level; an exception leaves this transaction
                        // uncommitted.
                        tx.Commit();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                });
        }

        /// <summary>
        /// Captures an occupied space's footprint and cap as a void seed intent. Caps on ceilings
        /// are not recorded; a hit element or category that cannot be resolved gives category id 0
        /// and is recorded. Any boundary extraction error skips the space without affecting the
        /// transaction.
        /// </summary>
        private void RecordVoidSeedIntent(
            Space space,
            Level level,
            VoidSeedSource source,
            long sourceId,
            ElementId upperHitId,
            double upperHitZ,
            Phase phase)
        {
            // Spaces whose upper-limit hit landed on a ceiling are not recorded.
            var hitCategoryId = _doc.GetElement(upperHitId)?.Category?.Id.Value ?? 0L;
            if (hitCategoryId == (long)BuiltInCategory.OST_Ceilings)
                return;

            try
            {
                // Boundaries are read now, while the space still exists with its final limits.
                var loops = BoundaryRingsFor(space);
                if (loops.Count == 0)
                    return; // empty boundary -- nothing to seed

                // BaseZ is the level elevation, not the space's base offset.
                _voidSeedIntents.Add(new VoidSeedIntent
                {
                    SourceCategory = source,
                    SourceId = sourceId,
                    Loops = loops,
                    BaseZ = level.Elevation,
                    CapZ = upperHitZ,
                    CappedByElementId = upperHitId.Value,
                    PhaseId = phase.Id.Value,
                    ProducedByRun = _voidSeedRunId,
                });
            }
            catch (Exception)
            {
                // Silently skip spaces that fail boundary extraction.
            }
        }

        /// <summary>
        /// Extract the space's boundary loops as XY rings (z dropped).
        /// Lines contribute their start point; curved edges are tessellated.
        /// </summary>
        private static List<List<double[]>> BoundaryRingsFor(Space space)
        {
            // 10 mm is about 0.033 ft; vertices closer than this to the previous one are dropped,
            // and boundaries are taken at the finish face. Example: a rectangle of four line
            // segments yields four start points.
            var minEdge = UnitUtils.ConvertToInternalUnits(10.0, UnitTypeId.Millimeters);
            var segOptions = new SpatialElementBoundaryOptions
            {
                SpatialElementBoundaryLocation = SpatialElementBoundaryLocation.Finish,
            };

            var loops = new List<List<double[]>>();

            foreach (var loopSegments in space.GetBoundarySegments(segOptions))
            {
                var xyzLoop = new List<Autodesk.Revit.DB.XYZ>();
                foreach (var seg in loopSegments)
                {
                    var c = seg.GetCurve();
                    if (c is Line)
                    {
                        AppendDebouncedVertex(xyzLoop, c.GetEndPoint(0), minEdge);
                        continue;
                    }

                    // Curved edges: tessellate.
                    var pts = c.Tessellate();
                    // The last tessellated point is skipped because the next segment's start
                    // supplies it.
                    for (int i = 0; i < pts.Count - 1; i++)
                        AppendDebouncedVertex(xyzLoop, pts[i], minEdge);
                }

                // Strip closing duplicate
                while (xyzLoop.Count >= 2 && xyzLoop[0].DistanceTo(xyzLoop[^1]) < minEdge)
                    xyzLoop.RemoveAt(xyzLoop.Count - 1);

                // Loops left with fewer than three vertices after de-duplication are dropped, so a
                // space can return no rings at all.
                if (xyzLoop.Count >= 3)
                {
                    loops.Add([.. xyzLoop.Select(p => new[] { p.X, p.Y })]);
                }
            }

            return loops;
        }

        /// <summary>
        /// Compares full 3D distance to the last kept vertex. Example: last vertex (0, 0, 0) and p
        /// at (0.02, 0, 0) ft with minEdge about 0.033 ft: p is skipped.
        /// </summary>
        internal static void AppendDebouncedVertex(List<XYZ> into, XYZ p, double minEdge)
        {
            if (into.Count == 0 || into[^1].DistanceTo(p) >= minEdge)
                into.Add(p);
        }

        // ---- C. UnsetPlanCircuits ---------------------------------------

        private (Autodesk.Revit.DB.Level Level, double Offset) GetOccupiedSpaceUpperLimit(
            Autodesk.Revit.DB.Level level, Autodesk.Revit.DB.ElementId hitElementId)
        {
            // Occupied spaces are clamped to at least 1500 mm above their level.
            return GetSpaceUpperLimit(level, hitElementId, MinOccupiedSpaceHeight);
        }

        private (Autodesk.Revit.DB.Level Level, double Offset) GetVoidSpaceUpperLimit(
            Autodesk.Revit.DB.Level level, Autodesk.Revit.DB.ElementId hitElementId)
        {
            // Voids are clamped to at least 50 mm above their level.
            return GetSpaceUpperLimit(level, hitElementId, MinVoidHeight);
        }

        /// <summary>
        /// The upper-limit level is always the space's own level, with the offset measured from its
        /// elevation.
        /// </summary>
        private (Autodesk.Revit.DB.Level Level, double Offset) GetSpaceUpperLimit(
            Autodesk.Revit.DB.Level level, Autodesk.Revit.DB.ElementId hitElementId, double minHeight)
        {
            var element = _doc.GetElement(hitElementId);
            var offset = GetLimitOffsetForBoundingElement(level, element, minHeight);
            return (level, offset);
        }

        /// <summary>
        /// Ceilings and floors give their top elevation, flat roofs their bottom and sloped roofs
        /// their highest geometry point; any other element gives its bounding-box top, and a null
        /// element the level itself. The height above the level is clamped to minHeight, and a null
        /// from the helpers gives minHeight. Example: level 0, ceiling top 8.2 ft, minimum 4.92 ft
        /// gives 8.2; a hit at 3 ft gives 4.92.
        /// </summary>
        private static double GetLimitOffsetForBoundingElement(
            Autodesk.Revit.DB.Level level, Autodesk.Revit.DB.Element? boundingElement, double minHeight)
        {
            var offset = (boundingElement switch
            {
                Autodesk.Revit.DB.Ceiling ceiling => RoomsAndSpacesFunctions.GetElementTopElevation(ceiling),
                Autodesk.Revit.DB.Floor floor => RoomsAndSpacesFunctions.GetElementTopElevation(floor),
                Autodesk.Revit.DB.RoofBase roof => RoomsAndSpacesFunctions.IsRoofFlat(roof, 0.1) ? RoomsAndSpacesFunctions.GetElementBottomElevation(roof) : RoomsAndSpacesFunctions.GetElementMaxGeometryZ(roof, false),
                _ => boundingElement?.get_BoundingBox(null)?.Max.Z ?? level.Elevation
            });
            return offset.HasValue
                ? Math.Max(minHeight, offset.Value - level.Elevation)
                : minHeight;
        }

        /// <summary>
        /// Visits every large enough circuit on each floor level, including circuits that already
        /// hold a room, and relies on the band check in CreateSpaceAndSetUpperLimit to skip points
        /// already covered. Each new space is associated with the room at its point only if no
        /// other space in this run claimed that room first; otherwise it counts as an
        /// unoccupied-circuit space.
        /// </summary>
        private void PlaceUnspacedPlanCircuits(
            List<Level> validFloorLevels,
            View3D view3D,
            Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            using var txn = new Transaction(_doc, "Place Unroomed Circuit Spaces");
            txn.Start();
            try
            {
                // Track which rooms already have pending spaces so we don't
                // associate a second space with the same room.
                var roomsWithPendingSpaces = new HashSet<long>(
                    pendingSpaces.Values
                        .Where(v => v.AssociatedRoomId.HasValue)
                        .Select(v => v.AssociatedRoomId!.Value));

                foreach (var level in validFloorLevels)
                {
                    if (!TryGetPlanTopology(level, phase, out var planTopology)) continue;
                    foreach (PlanCircuit circuit in planTopology.Circuits)
                    {
                        if (circuit.Area < MinPlanCircuitArea) continue;
                        if (!TryGetPointInside(circuit, out var pointInside)) continue;

                        var space = CreateSpaceAndSetUpperLimit(
                            MepSpaceKind.Occupied,
                            "Occupied",
                            level,
                            phase,
                            view3D,
                            pointInside.U, pointInside.V, level.Elevation,
                            traceContext: "PlaceUnspacedPlanCircuits",
                            baseOffset: null,
                            out var upperHitId,
                            out var upperHitZ);

                        if (space != null)
                        {
                            var room = _doc.GetRoomAtPoint(
                                new XYZ(pointInside.U, pointInside.V, level.Elevation + ProbeHeightAboveFloorForRoomDetection),
                                phase);

                            // Only record when we don't already have a space
                            // pending for this room -- otherwise the report's
                            // AssociatedRoomId would double-count.
                            if (room != null && !roomsWithPendingSpaces.Add(room.Id.Value))
                                room = null;

                            var roomId = room?.Id.Value;
                            var creationMethod = room == null
                                ? SpaceCreationMethod.UnoccupiedPlanCircuit
                                : SpaceCreationMethod.PlacedForRoom;
                            pendingSpaces.Add(space.Id, (roomId, MepSpaceKind.Occupied, creationMethod));

                            if (upperHitId != null && upperHitZ != null)
                            {
                                RecordVoidSeedIntent(space, level,
                                    room != null ? VoidSeedSource.Room : VoidSeedSource.Space,
                                    room?.Id.Value ?? space.Id.Value,
                                    upperHitId, upperHitZ.Value, phase);
                            }
                        }
                    }
                }
                txn.Commit();
            }
            catch (Exception)
            {
                if (txn.HasStarted()) txn.RollBack();
                // Any exception rolls back every space from this strategy and aborts the run.
                throw;
            }
        }

        // ---- E. CreateVoidSpacesWithPlanCircuits ------------------------

        private void PlaceVoidAndPlenumSpacesWithPlanTopology(
            List<Level> validVoidLevels,
            List<Level> levels,
            View3D view3D,
            Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Places one ceiling-void space per large enough plan circuit on each floorless level,
            // with its base at the level elevation and its top from the upward ray cast.
            using var txn = new Transaction(_doc, "Place Ceiling Void Spaces");
            var placedVoidSpaceIds = new List<ElementId>();

            txn.Start();
            try
            {
                foreach (var level in validVoidLevels)
                {
                    if (!TryGetPlanTopology(level, phase, out var planTopology)) continue;
                    foreach (PlanCircuit circuit in planTopology.Circuits)
                    {
                        if (circuit.Area < MinPlanCircuitArea) continue;
                        if (!TryGetPointInside(circuit, out var pointInside)) continue;

                        var newSpace = CreateSpaceAndSetUpperLimit(
                            MepSpaceKind.CeilingVoid,
                            VoidSpaceName,
                            level,
                            phase,
                            view3D,
                            pointInside.U, pointInside.V, level.Elevation,
                            traceContext: "PlaceVoidAndPlenumSpacesWithPlanTopology",
                            baseOffset: null,
                            out _,
                            out _);
                        if (newSpace != null)
                        {
                            pendingSpaces.Add(newSpace.Id, (null, MepSpaceKind.CeilingVoid, SpaceCreationMethod.PlanTopology));
                            placedVoidSpaceIds.Add(newSpace.Id);
                        }
                    }
                }
                txn.Commit();

                foreach (var id in placedVoidSpaceIds)
                {
                    if (_doc.GetElement(id) is Space space) _ = space.get_BoundingBox(null);
                }
            }
            catch (Exception)
            {
                if (txn.HasStarted()) txn.RollBack();
                throw;
            }
        }

        #endregion

        // ---- D. CreateVoidSpacesFromCeilingGroups -----------------------
        // Discovers ceiling plenums, clusters them and seeds void spaces
        // for each cluster in a single warning-suppressing transaction.

        private Dictionary<ElementId, List<ElementId>> PlaceVoidSpacesFromCeilingGroups(
            View3D view3D,
            Phase phase,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces,
            CreateSpacesOptions.StrategyForSteppedVoids steppedVoidStrategy,
            IReadOnlyList<VoidSeedIntent>? seedIntents = null)
        {
            // Plenums are discovered from the 3D view and phase, then clustered by visibility,
            // before any transaction is opened.
            var plenums = PlenumDiscovery.Discover(_doc, view3D, phase, true, 30.0, false);
            var clustering = VoidVisibilityClustering.Cluster(_doc, view3D, plenums);

            // Only wall–space separation overlap warnings are suppressed; other failures are
            // handled normally.
            var preprocessor = new WarningSuppressionPreprocessor(
                msg => msg.GetFailureDefinitionId() == BuiltInFailures.OverlapFailures.WallSpaceSeparationOverlap);

            using var scope = TransactionScope.Create(_doc, "Seed void spaces", preprocessor);
            // When no transaction scope can be created, no voids are seeded and an empty map is
            // returned.
            if (scope == null)
                return [];

            // Previously stamped dividers are deleted inside the same scope before seeding.
            SpaceDividerStamper.DeleteAllStampedDividers(_doc);

            var seededSpaces = new ClusterSpaceSeeder(_doc, view3D)
            {
                SteppedStrategy = steppedVoidStrategy,
                SeedIntents = seedIntents,
            }.SeedAll(plenums, clustering, phase);

            // Distinct is needed because a space can be listed under more than one key, and Add on
            // pendingSpaces throws on a repeated id.
            foreach (var spaceId in seededSpaces.Values.SelectMany(v => v).Distinct())
            {
                pendingSpaces.Add(spaceId, (null, MepSpaceKind.CeilingVoid, SpaceCreationMethod.CeilingGroups));
            }

            scope.Commit();
            return seededSpaces;
        }

        /// <summary>
        /// Any exception from GetPointInside becomes false so circuits without a usable interior
        /// point are skipped.
        /// </summary>
        private static bool TryGetPointInside(PlanCircuit circuit, [NotNullWhen(true)] out UV? pointInside)
        {
            try
            {
                pointInside = circuit.GetPointInside();
                return true;
            }
            catch
            {
                pointInside = null;
                return false;
            }
        }

        // ---- Void spaces above ceilings ---------------------------------

        private void CreateVoidSpacesAboveCeilings(
            List<Level> allLevels,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Each ceiling runs in its own sub-transaction inside one transaction, so a failing
            // ceiling loses only its own spaces; the group is assimilated only when the
            // transaction commits.
            var view3D = GetNonTemplateView3D();
            var phase = ActivePhase;

            var ceilings = new FilteredElementCollector(_doc)
                .OfCategory(BuiltInCategory.OST_Ceilings)
                .WhereElementIsNotElementType()
                .ToList();

            if (ceilings.Count == 0) return;

            using var tg = new TransactionGroup(_doc, "Create Void Spaces Above Ceilings");
            tg.Start();

            using var txn = new Transaction(_doc, "Place Ceiling Void Spaces");
            txn.Start();
            try
            {
                foreach (var ceiling in ceilings)
                {
                    ProcessCeilingForVoidSpaces(ceiling, phase, allLevels, view3D, pendingSpaces);
                }

                if (txn.Commit() == TransactionStatus.Committed)
                    tg.Assimilate();
            }
            catch (Exception)
            {
                // HasEnded guards against rolling back after a commit that returned a
                // non-committed status.
                if (txn.HasStarted() && !txn.HasEnded()) txn.RollBack();
                throw;
            }
        }

        /// <summary>
        /// Places void spaces at the probe points on one ceiling's top face and returns how many
        /// were kept. Ids are added to pendingSpaces only after the sub-transaction commits, so
        /// rolled-back spaces are never reported; any exception rolls back and returns 0.
        /// </summary>
        private int ProcessCeilingForVoidSpaces(
            Element ceiling,
            Phase phase,
            List<Level> allLevels,
            View3D view3D,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            var probePoints = RoomsAndSpacesFunctions.GetTopFaceProbePoints(ceiling, AboveCeilingProbePointsMinSeparation);
            if (probePoints.Count == 0) return 0;

            var createdSpaceIds = new List<ElementId>();

            using var subTransaction = new SubTransaction(_doc);
            subTransaction.Start();
            try
            {
                foreach (var point in probePoints)
                {
                    var space = PlaceVoidSpaceAboveCeiling(
                        _doc, ceiling.Id.Value, point, phase, allLevels, l => LevelHasFloor(l), view3D);
                    // Spaces failing the void volume check are deleted and not counted.
                    if (space != null && RegenerateAndCheckSpace(_doc, space, MinVoidSpaceVolume))
                        createdSpaceIds.Add(space.Id);
                }

                if (subTransaction.Commit() != TransactionStatus.Committed)
                    return 0;
            }
            catch (Exception)
            {
                if (subTransaction.GetStatus() == TransactionStatus.Started)
                    subTransaction.RollBack();
                return 0;
            }

            foreach (var id in createdSpaceIds)
            {
                pendingSpaces.Add(id, (null, MepSpaceKind.CeilingVoid, SpaceCreationMethod.VoidAboveCeiling));
            }

            return createdSpaceIds.Count;
        }

        /// <summary>
        /// Anchors the void to the level chosen by FindAnchorLevelForVoid for the top-face height,
        /// and uses the distance above it as the base offset. Example: anchor level at 0 ft and a
        /// top face at 9 ft give a base offset of 9 ft, with the probe 150 mm above the face.
        /// </summary>
        private Space? PlaceVoidSpaceAboveCeiling(
            Document doc,
            long ceilingId,
            XYZ topFacePoint,
            Phase phase,
            IReadOnlyList<Level> allLevels,
            Func<Level, bool> levelHasFloor,
            View3D view3D)
        {
            var anchorLevel = RoomsAndSpacesFunctions.FindAnchorLevelForVoid(allLevels, topFacePoint.Z, levelHasFloor, 0.1);
            if (anchorLevel == null) return null;

            var baseOffset = topFacePoint.Z - anchorLevel.Elevation;
            return CreateSpaceAndSetUpperLimit(
                MepSpaceKind.CeilingVoid,
                VoidSpaceName,
                anchorLevel,
                phase,
                view3D,
                topFacePoint.X, topFacePoint.Y,
                topFacePoint.Z,
                traceContext: "PlaceVoidSpaceAboveCeiling",
                baseOffset: baseOffset,
                out _,
                out _);
        }

        // ---- Per-spawner sub-method -------------------------------------

        private void CreateOccupiedSpacesWithGridSampling(
            List<Level> allLevels,
            CreateSpacesWithGridOptions options,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Each level with a floor is sampled inside its own transaction over the XY box of its
            // walls.
            var view3D = GetNonTemplateView3D();
            var phase = ActivePhase;

            foreach (var level in allLevels.Where(LevelHasFloor))
            {
                BoundingBoxXYZ levelBounds;
                try
                {
                    levelBounds = RoomsAndSpacesFunctions.GetLevelBoundsFromWalls(_doc, level);
                }
                catch (InvalidOperationException)
                {
                    // A level whose wall bounds cannot be computed is skipped.
                    continue; // level exists but no walls - skip it
                }
                CreateSpacesWithGridSamplingForLevel(
                    _doc, level, phase, levelBounds, options.GridSpacingFeet, view3D,
                    MepSpaceKind.Occupied, SpaceCreationMethod.GridSamplingFloor, pendingSpaces);
            }
        }

        /// <summary>
        /// Samples floorless levels over the combined XY extent of the levels that have floors,
        /// placing ceiling-void spaces where a ceiling top is found below each probe. Throws when
        /// no floor level has usable wall bounds.
        /// </summary>
        private void CreateVoidSpacesWithGridSampling(
            List<Level> allLevels,
            CreateSpacesWithGridOptions options,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Step 1: void levels = levels with no floors.
            var voidLevels = allLevels.Where(l => !LevelHasFloor(l)).ToList();
            // Returns before computing bounds when every level has a floor, so the bounds
            // exception is not raised then.
            if (voidLevels.Count == 0) return;

            // Step 2: XY envelope derived from levels that DO have floors.
            var bounds = OccupiedLevelsEnvelope(allLevels)
                ?? throw new InvalidOperationException(
                    "No levels with floors were found — cannot determine XY bounds for grid sampling.");

            // Step 3: iterate each void level independently using that level's
            // elevation as the base Z.
            var view3D = GetNonTemplateView3D();
            var phase = ActivePhase;

            foreach (var level in voidLevels)
            {
                // The box is flattened to the level's elevation; only its X and Y range is used by
                // the grid loop.
                var levelBounds = new BoundingBoxXYZ
                {
                    Min = new XYZ(bounds.Min.X, bounds.Min.Y, level.Elevation),
                    Max = new XYZ(bounds.Max.X, bounds.Max.Y, level.Elevation),
                };
                this.CreateSpacesWithGridSamplingForLevel(
                    _doc, level, phase, levelBounds, options.GridSpacingFeet, view3D,
                    MepSpaceKind.CeilingVoid, SpaceCreationMethod.GridSamplingNoFloor, pendingSpaces);
            }
        }

        /// <summary>
        /// Envelopes the XY footprint of every level that has a floor and
        /// returns a bounding box over the full range. Z bounds are left at
        /// 0 because they are set per level by the caller.
        /// </summary>
        private BoundingBoxXYZ? OccupiedLevelsEnvelope(List<Level> allLevels)
        {
            // Takes the union of the wall bounds of each floor level. Example: walls spanning x
            // 0–50 ft on one level and 10–80 ft on another give x 0–80 ft; null when no level
            // contributes.
            bool any = false;
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (var level in allLevels.Where(LevelHasFloor))
            {
                BoundingBoxXYZ levelBounds;
                try
                {
                    levelBounds = RoomsAndSpacesFunctions.GetLevelBoundsFromWalls(_doc, level);
                }
                catch (InvalidOperationException)
                {
                    continue; // level exists but no walls - skip it
                }
                minX = Math.Min(minX, levelBounds.Min.X);
                minY = Math.Min(minY, levelBounds.Min.Y);
                maxX = Math.Max(maxX, levelBounds.Max.X);
                maxY = Math.Max(maxY, levelBounds.Max.Y);
                any = true;
            }
            if (!any) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(minX, minY, 0),
                Max = new XYZ(maxX, maxY, 0),
            };
        }

        /// <summary>
        /// Grid-samples spaces across the XY envelope of a single level,
        /// delegating the placement of each sample to
        /// <see cref="CreateSpaceAndSetUpperLimit"/>.
        /// </summary>
        private void CreateSpacesWithGridSamplingForLevel(
            Document doc,
            Level level,
            Phase phase,
            BoundingBoxXYZ levelBounds,
            double gridSpacingFt,
            View3D view3D,
            MepSpaceKind spaceKind,
            SpaceCreationMethod spaceCreationMethod,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Bundles the values that stay fixed for every probe on this level.
            var spatialElementContext = new GridSamplingContext(
                doc, level, phase, view3D, spaceKind, spaceCreationMethod);

            // Track spaces created on this level so the dedup check can
            // scan them directly instead of committing first.
            var createdSpaces = new List<Space>();

            // All probes of one level share one transaction; any exception rolls back that level's
            // spaces and is rethrown.
            using var txn = new Transaction(doc, $"Place Spaces — Grid Sampling");
            txn.Start();
            try
            {
                // Both ranges include their maximum, X in the outer loop and Y in the inner.
                // Example: min 0, max 10 ft, step 4.92 ft gives x = 0, 4.92 and 9.84.
                for (double x = levelBounds.Min.X; x <= levelBounds.Max.X; x += gridSpacingFt)
                {
                    for (double y = levelBounds.Min.Y; y <= levelBounds.Max.Y; y += gridSpacingFt)
                    {
                        TryCreateGridSpaceAtPoint(
                            spatialElementContext, x, y, createdSpaces, pendingSpaces);
                    }
                }
                txn.Commit();
            }
            catch (Exception)
            {
                if (txn.HasStarted() && !txn.HasEnded()) txn.RollBack();
                throw;
            }
        }

        /// <summary>
        /// The explicit parameterless constructor makes the 1500 mm initializer apply when the
        /// struct is created with new.
        /// </summary>
        private readonly record struct CreateSpacesWithGridOptions()
        {
            public double GridSpacingFeet { get; init; } = UnitUtils.ConvertToInternalUnits(1500.0, UnitTypeId.Millimeters);
        }

        /// <summary>
        /// Immutable per-transaction context threaded through the grid-sampling
        /// helpers.
        /// </summary>
        private readonly record struct GridSamplingContext(
            Autodesk.Revit.DB.Document Doc,
            Autodesk.Revit.DB.Level Level,
            Autodesk.Revit.DB.Phase Phase,
            Autodesk.Revit.DB.View3D View3D,
            Contracts.Revit.MepSpaceKind SpaceKind,
            Contracts.Revit.SpaceCreationMethod CreationMethod);

        /// <summary>
        /// Finds a base from the floor or ceiling below the probe, skips points already inside a
        /// space made on this level in this run, then places a space. Occupied grid spaces with a
        /// cap also record a void seed intent with themselves as source.
        /// </summary>
        private void TryCreateGridSpaceAtPoint(
            GridSamplingContext ctx,
            double probePointX,
            double probePointY,
            List<Space> createdSpaces,
            Dictionary<ElementId, (long? AssociatedRoomId, MepSpaceKind SpaceKind, SpaceCreationMethod CreationMethod)> pendingSpaces)
        {
            // Same probe heights as CreateSpaceAndSetUpperLimit: 150 mm for voids, 500 mm for
            // occupied spaces.
            var heightOffset = ctx.SpaceKind == MepSpaceKind.CeilingVoid ? ProbeHeightAboveLevelForVoids : ProbeHeightAboveLevelForOccupiedSpaces;

            // No floor or ceiling below the probe means no space at this grid point.
            if (!TryGetBaseOffset(new XYZ(probePointX, probePointY, ctx.Level.Elevation + heightOffset), ctx.Level, ctx.SpaceKind, ctx.View3D, out var baseOffset))
                return;

            // Dedup: skip the probe point if a space created in this run
            // already covers it.
            if (IsPointCoveredByCreatedSpace(
                    new XYZ(probePointX, probePointY, ctx.Level.Elevation + baseOffset + heightOffset),
                    createdSpaces))
            {
                return;
            }

            // Delegate the actual placement to the shared method.
            var multiSpace = CreateSpaceAndSetUpperLimit(
                ctx.SpaceKind,
                ctx.SpaceKind == MepSpaceKind.CeilingVoid ? VoidGridSpaceName : OccupiedGridSpaceName,
                ctx.Level,
                ctx.Phase,
                ctx.View3D,
                probePointX, probePointY,
                ctx.Level.Elevation + baseOffset,
                traceContext: "TryCreateGridSpaceAtPoint",
                baseOffset: baseOffset,
                out var upperHitId,
                out var upperHitZ);

            if (multiSpace == null) return;

            // Record for dedup and report accounting.
            pendingSpaces.Add(multiSpace.Id, (null, ctx.SpaceKind, ctx.CreationMethod));
            // Added so later probes on the same level are skipped when they fall inside this
            // space.
            createdSpaces.Add(multiSpace);

            // Remember that this occupied space has a grid-sample source.
            if (ctx.SpaceKind == MepSpaceKind.Occupied &&
                upperHitId != null && upperHitZ != null)
            {
                RecordVoidSeedIntent(
                    multiSpace, ctx.Level, VoidSeedSource.Space,
                    multiSpace.Id.Value,
                    upperHitId, upperHitZ.Value,
                    ctx.Phase);
            }
        }

        /// <summary>
        /// Creates a space (Void or Occupied) at (x, y) on <paramref name="createOnLevel"/>,
        /// sets its BaseOffset/UpperLimit from the upward ray-cast, validates the resulting
        /// volume, and returns the space or null on failure.
        /// </summary>
        private Autodesk.Revit.DB.Mechanical.Space? CreateSpaceAndSetUpperLimit(
            MepSpaceKind spaceKind,
            string spaceName,
            Level createOnLevel,
            Phase phase,
            View3D view3D,
            double probePointX,
            double probePointY,
            double baseZ,
            string traceContext,
            double? baseOffset,
            out ElementId? upperHitId,
            out double? upperHitZ)
        {
            // The out values are cleared first so every early return reports no hit. Checks run in
            // a fixed order: void probes above the roof, the upward ray, minimum height, upper
            // limit, an existing space in the band, the computation-height limit, then creation
            // and the volume check. The out values keep the hit even when a later check rejects
            // the space.
            upperHitId = null;
            upperHitZ = null;
            var heightAboveLevel = spaceKind == MepSpaceKind.CeilingVoid ?
                        ProbeHeightAboveLevelForVoids : ProbeHeightAboveLevelForOccupiedSpaces;
            var probePoint = new XYZ(probePointX, probePointY, baseZ + heightAboveLevel);
            // Void probes above the roof are rejected before any ray cast.
            if (spaceKind == MepSpaceKind.CeilingVoid && RoomsAndSpacesFunctions.IsPointAboveRoof(probePoint, view3D))
            {
                return null;
            }

            var hit = RoomsAndSpacesFunctions.CastRayForUpperBound(probePoint, null, view3D: view3D);
            if (hit == null) return null;

            upperHitId = hit.Value.HostElementId;
            upperHitZ = hit.Value.BottomZ;

            // Minimum height above base elevation depends on space type.
            var minHeight = spaceKind == MepSpaceKind.CeilingVoid ? MinVoidHeight : MinOccupiedSpaceHeight;
            // Height is measured from baseZ, not from the probe. Example: baseZ 0 and a hit at 4
            // ft reject an occupied space (minimum about 4.92 ft) but pass a void (minimum about
            // 0.16 ft).
            if (hit.Value.BottomZ - baseZ < minHeight)
                return null; // space is shorter than the absolute minimum

            // Resolve the level and Z offset for the space's upper limit.
            Level upperLimitLevel;
            double upperLimitOffset;

            // Only the minimum height differs between the two branches; both return the creation
            // level as the upper limit.
            if (spaceKind != MepSpaceKind.CeilingVoid)
            {
                (upperLimitLevel, upperLimitOffset) = GetOccupiedSpaceUpperLimit(createOnLevel, hit.Value.HostElementId);
            }
            else
            {
                (upperLimitLevel, upperLimitOffset) = GetVoidSpaceUpperLimit(createOnLevel, hit.Value.HostElementId);
            }

            // Final existing-space guard: check against the actual target upper limit
            if (RoomsAndSpacesFunctions.SpaceAlreadyExistsInBand(_doc, probePoint.X, probePoint.Y, baseZ, upperLimitLevel.Elevation + upperLimitOffset, phase))
                return null;

            // A base offset above the level's computation height is rejected.
            if (baseOffset is double bo)
            {
                // A base offset that, plus the 10 mm margin, exceeds the level's computation
                // height stops the placement.
                var bound = RoomsAndSpacesFunctions.GetLevelComputationHeight(createOnLevel);
                var hasRoom = bo + SmallCompHeightOffset > bound;
                if (hasRoom)
                    return null;
            }

            // Create the space
            var multiSpace = TryCreateNewSpace(_doc, createOnLevel, phase, new UV(probePoint.X, probePoint.Y),
                $"{traceContext}, level {createOnLevel.Name} at ({probePoint.X:F2}, {probePoint.Y:F2})");
            if (multiSpace == null) return null;

            // Without a base offset the space keeps the base NewSpace gave it.
            if (baseOffset is double offsetValue)
            {
                multiSpace.BaseOffset = offsetValue;
            }
            multiSpace.UpperLimit = upperLimitLevel;
            multiSpace.LimitOffset = upperLimitOffset;
            // Limits and name are set before RegenerateAndCheckSpace so area and volume are
            // measured with the final band.
            multiSpace.Name = spaceName;

            var minVolume = spaceKind == MepSpaceKind.CeilingVoid ? MinVoidSpaceVolume : MinOccupiedSpaceVolume;

            // On failure the space has already been deleted, so null is returned.
            if (!RegenerateAndCheckSpace(_doc, multiSpace, minVolume)) return null;

            return multiSpace;
        }

        /// <summary>
        /// Create a space via NewSpace, returning null when the API call fails.
        /// </summary>
        private static Space? TryCreateNewSpace(Document doc, Level level, Phase phase, UV point, string traceMessage)
        {
            // Any exception from NewSpace becomes null; the trace message is passed in but not
            // written anywhere here.
            try
            {
                return doc.Create.NewSpace(level, phase, point);
            }
#pragma warning disable CA1031 // intentional blanket catch: NewSpace can throw for zero-area / degenerate geometry
            catch (Exception)
            {
                return null;
            }
#pragma warning restore CA1031
        }

        /// <summary>
        /// Overlap check against spaces already created in this transaction.
        /// Returns true when <paramref name="probePoint"/> is inside any
        /// space in <paramref name="createdSpaces"/>.
        /// </summary>
        private static bool IsPointCoveredByCreatedSpace(
            XYZ probePoint,
            List<Space> createdSpaces)
        {
            // The cheap XY bounding-box test runs before IsPointInSpace; spaces without a bounding
            // box are ignored.
            foreach (var prev in createdSpaces)
            {
                var prevBB = prev.get_BoundingBox(null);
                if (prevBB == null) continue;
                if (!RoomsAndSpacesFunctions.IsPointInBoxXY(probePoint, prevBB)) continue;
                if (prev.IsPointInSpace(probePoint))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Resolve the base offset for a space based on its type.
        /// Occupied space: probe down for a floor top face; offset = floorTopZ - level.Elevation.
        /// Void space: probe down for a ceiling top face; offset = ceilingTopZ - level.Elevation.
        /// Returns false when no matching face is found.
        /// </summary>
        private static bool TryGetBaseOffset(
            XYZ probePoint, Level level, MepSpaceKind spaceKind,
            View3D? view3D, out double baseOffset)
        {
            // The probe looks down for a ceiling top for voids and a floor top for occupied
            // spaces. Example: level at 0 and a floor top at -0.5 ft give an offset of -0.5 ft; a
            // floor top at -4 ft is more than 3.28 ft below and returns false.
            baseOffset = 0.0;

            // VOID path: the space starts on top of the ceiling below the probe.
            if (spaceKind == MepSpaceKind.CeilingVoid)
            {
                var ceilHit = RoomsAndSpacesFunctions.ProbeDownForTopFace(
                    probePoint, BuiltInCategory.OST_Ceilings, view3D);
                if (ceilHit == null) return false;
                baseOffset = ceilHit.Value.BottomFaceZ - level.Elevation;
                return true;
            }

            // OCCUPIED path: floor-contact ray.
            var floorHit = RoomsAndSpacesFunctions.ProbeDownForTopFace(
                probePoint, BuiltInCategory.OST_Floors, view3D);
            if (floorHit == null) return false;
            if (level.Elevation - floorHit.Value.BottomFaceZ > MaxFloorDropBelowLevelDatum)
                return false;
            baseOffset = floorHit.Value.BottomFaceZ - level.Elevation;
            return true;
        }

        /// <summary>
        /// Resolve which void-seed intents should feed <c>CreateVoidSpacesFromCeilingGroups</c>.
        /// Without <c>PersistVoidSeedIntents</c> the in-memory intents of this
        /// invocation are used; with it, the intents stored in the document.
        /// </summary>
        private IReadOnlyList<VoidSeedIntent> ResolveVoidSeedIntents(CreateSpacesOptions options)
        {
            // With persistence the stored list is returned, which already holds this run's merged
            // intents written before the void strategies ran.
            if (!options.PersistVoidSeedIntents)
                return _voidSeedIntents;
            return VoidSeedIntentStore.Read(_doc);
        }

        // ---- Space tag family -------------------------------------------

        private bool EnsureSpaceTagFamilyAvailable()
        {
            // Returns true at once if a space tag type is present; otherwise loads the bundled
            // family file and checks again, with a missing file, a false result or an exception
            // giving false. The load happens inside the AutoPlaceSpaces transaction, so it is part
            // of that transaction's changes.
            if (HasSpaceTagType(_doc)) return true;

            var familyPath = FindBundledSpaceTagFamilyPath();
            if (familyPath == null) return false;

            try
            {
                if (!_doc.LoadFamily(familyPath, out Family _))
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

            return HasSpaceTagType(_doc);
        }

        /// <summary>
        /// Any space tag type in the document counts, whatever family it comes from.
        /// </summary>
        private static bool HasSpaceTagType(Document doc) =>
            new FilteredElementCollector(doc)
                .OfClass(typeof(FamilySymbol))
                .OfCategory(BuiltInCategory.OST_MEPSpaceTags)
                .WhereElementIsElementType()
                .Any();

        /// <summary>
        /// Returns the first base directory holding resources/families/SpaceTag.rfa, or null when
        /// none does.
        /// </summary>
        private static string? FindBundledSpaceTagFamilyPath() =>
            GetPotentialAddinBaseDirectories()
                .Select(baseDir => Path.Combine(baseDir, "resources", "families", SpaceTagFamilyFileName))
                .FirstOrDefault(File.Exists);

        /// <summary>
        /// Candidates in search order: the assembly's folder, two environment variables, then the
        /// application base directory; empty or unset values are dropped and duplicates are removed
        /// ignoring case.
        /// </summary>
        private static IEnumerable<string> GetPotentialAddinBaseDirectories() =>
            new[]
            {
                Path.GetDirectoryName(typeof(RoomsAndSpacesService).Assembly.Location),
                Environment.GetEnvironmentVariable("RALTAVEX_PATH"),
                Environment.GetEnvironmentVariable("RALTAVEX_DEV_PATH"),
                AppContext.BaseDirectory,
            }
            .Where(d => !string.IsNullOrWhiteSpace(d))
            .Cast<string>()
            .Distinct(StringComparer.OrdinalIgnoreCase);
    }
}
