/*
 * Answers questions about the levels and floor plans of the document that is active when the
 * service is built, and creates a floor plan for each building-story level that has none. Every
 * public async method hands a delegate to one of three event handlers and awaits its result; the
 * levels handler serves both the all-levels and the levels-without-plans queries. Level and
 * floor-plan lists are loaded lazily and cached until a change to this document or a completed
 * creation run clears them. Call Dispose when done to stop the change subscription and release the
 * handlers.
 */
using System.Windows.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Contracts.Revit;

namespace RevitLib.Services;

public sealed class LevelService : ILevelService
{
    #region Fields

    private readonly Document _doc;
    /// <summary>
    /// Each handler gets the name of the method it serves; the levels handler is also used by
    /// GetLevelsWithoutFloorPlansAsync.
    /// </summary>
    private readonly EventHandlers.RevitEventHandler<IReadOnlyList<(LevelDto Level, string FloorPlanName)>> _createFloorPlansHandler = new(nameof(CreateMissingFloorPlans));
    private readonly EventHandlers.RevitEventHandler<IReadOnlyList<LevelDto>> _getLevelsHandler = new(nameof(GetAllLevels));
    private readonly EventHandlers.RevitEventHandler<IReadOnlyList<FloorPlanDto>> _getFloorPlansHandler = new(nameof(GetAllFloorPlans));
    private readonly DocumentChangedSubscription _documentChangedSubscription;

    /// <summary>
    /// Null means not loaded yet; ClearCache resets both lists so the next read queries the
    /// document again.
    /// </summary>
    private IReadOnlyList<LevelDto>? _allLevels;
    private IReadOnlyList<FloorPlanDto>? _allFloorPlans;
    /// <summary>
    /// The first floor-plan view family type, found once in the constructor; when null,
    /// CreateFloorPlan creates nothing.
    /// </summary>
    private readonly ViewFamilyType? _floorPlanType;
    private bool _disposed;

    #endregion Fields

    #region Constructors

    public LevelService(UIApplication app)
    {
        _doc = app.ActiveUIDocument.Document;
        // The dispatcher current on the constructing thread is passed to the subscription together
        // with the callback.
        _documentChangedSubscription = new DocumentChangedSubscription(app.Application,
            OnDocumentChanged, Dispatcher.CurrentDispatcher);

        _floorPlanType = new FilteredElementCollector(_doc)
            .OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>()
            .FirstOrDefault(x => x.ViewFamily == ViewFamily.FloorPlan);
    }

    #endregion Constructors

    #region Event Handlers

    private void OnDocumentChanged(object? sender, DocumentChangedEventArgs e)
    {
        if (_disposed) return;
        // Change events from any other open document are ignored, so only edits to this service's
        // document clear the cache.
        if (e.GetDocument().Equals(_doc))
        {
            ClearCache();
        }
    }

    #endregion Event Handlers

    public void Dispose()
    {
        // A second call returns at once, so each handler and the subscription are disposed only
        // once.
        if (_disposed) return;
        _disposed = true;
        _documentChangedSubscription.Dispose();
        _createFloorPlansHandler.Dispose();
        _getLevelsHandler.Dispose();
        _getFloorPlansHandler.Dispose();
        GC.SuppressFinalize(this);
    }

    #region ILevelService Members

    public async Task<IReadOnlyList<LevelDto>> GetAllLevelsAsync()
    {
        return await _getLevelsHandler.ExecuteAsync(
            (_, _) => GetAllLevels());
    }

    public async Task<IReadOnlyList<FloorPlanDto>> GetAllFloorPlansAsync()
    {
        return await _getFloorPlansHandler.ExecuteAsync(
            (_, _) => GetAllFloorPlans());
    }

    public async Task<IReadOnlyList<LevelDto>> GetLevelsWithoutFloorPlansAsync()
    {
        return await _getLevelsHandler.ExecuteAsync(
            (_, _) => GetLevelsWithoutFloorPlans());
    }

    public async Task<IReadOnlyList<(LevelDto Level, string FloorPlanName)>> CreateMissingFloorPlansAsync()
    {
        return await _createFloorPlansHandler.ExecuteAsync(
            (uiApp, cancelToken) => CreateMissingFloorPlans());
    }

    #endregion ILevelService Members

    /// <summary>
    /// Gets all levels in the document, on-demand with caching
    /// </summary>
    public IReadOnlyList<LevelDto> GetAllLevels()
    {
        return _allLevels ??= LoadLevels();
    }

    private IReadOnlyList<LevelDto> LoadLevels()
    {
        var levelList = new List<LevelDto>();

        levelList.AddRange(new FilteredElementCollector(_doc).OfClass(typeof(Level))
            .Cast<Level>()
            .Select(l => new LevelDto(
                l.Id.Value,
                l.Name,
                l.Elevation,
                l.get_Parameter(BuiltInParameter.LEVEL_IS_BUILDING_STORY)?.AsInteger() == 1)));

        return [.. levelList];
    }

    /// <summary>
    /// Gets all floor plans in the document, on-demand with caching
    /// </summary>
    public IReadOnlyList<FloorPlanDto> GetAllFloorPlans()
    {
        return _allFloorPlans ??= LoadFloorPlans();
    }

    private IReadOnlyList<FloorPlanDto> LoadFloorPlans()
    {
        var planList = new List<FloorPlanDto>();

        planList.AddRange(new FilteredElementCollector(_doc)
            .OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
            .Where(v => v.ViewType == ViewType.FloorPlan && !v.IsTemplate)
            .Select(v => new FloorPlanDto(
                v.Id.Value,
                v.Name,
                v.GenLevel?.Id.Value,
                v.GenLevel?.Name)));

        return [.. planList];
    }

    /// <summary>
    /// Clears the cached level and floor plan data
    /// </summary>
    public void ClearCache()
    {
        _allLevels = null;
        _allFloorPlans = null;
    }

    /// <summary>
    /// Gets levels that don't have a floor plan
    /// </summary>
    public IReadOnlyList<LevelDto> GetLevelsWithoutFloorPlans()
    {
        var floorPlans = GetAllFloorPlans();
        // Plans with no level are ignored. Example: levels 10 and 20 with one plan on level 10
        // give the set {10}, so only level 20 is returned.
        var levelIdsWithPlans = floorPlans.Where(fp => fp.LevelId.HasValue)
            .Select(fp => fp.LevelId!.Value).ToHashSet();
        var levels = GetAllLevels();

        return [.. levels.Where(l => !levelIdsWithPlans.Contains(l.Id))];
    }

    private static string GetUniqueName(string baseName, HashSet<string> existingNames)
    {
        // Example: if "L1 - Floor Plan" and "L1 - Floor Plan (1)" are taken, the loop tries (1)
        // and then returns "L1 - Floor Plan (2)".
        if (!existingNames.Contains(baseName)) return baseName;

        var suffix = 1;
        string candidate;
        do
        {
            candidate = $"{baseName} ({suffix})";
            suffix++;
        } while (existingNames.Contains(candidate));

        return candidate;
    }

    private FloorPlanDto? CreateFloorPlan(LevelDto levelDto)
    {
        // Levels that are not building stories are skipped and give null, so the caller leaves
        // them out of its result.
        if (levelDto == null || !levelDto.IsBuildingStory) return null;
        if (_floorPlanType == null)
        {
            return null;
        }

        // Names of all views are read again for each plan, ignoring case, so a plan committed
        // earlier in the same run is seen and its name is not reused.
        var existingNames = new FilteredElementCollector(_doc)
            .OfClass(typeof(View)).Cast<View>()
            .Select(v => v.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);

        var desiredName = levelDto.Name + " - Floor Plan";
        var uniqueName = GetUniqueName(desiredName, existingNames);

        ViewPlan? viewPlan = null;
        using var transaction = new Transaction(_doc, "Create Floor Plan for " + levelDto.Name);
        transaction.Start();
        try
        {
            viewPlan = ViewPlan.Create(_doc, _floorPlanType!.Id, new ElementId(levelDto.Id));
            viewPlan.Name = uniqueName;
            transaction.Commit();
        }
        catch (Autodesk.Revit.Exceptions.InvalidOperationException)
        {
            // Only Revit's InvalidOperationException is caught here; the transaction is rolled
            // back and the exception passes on to the group in CreateMissingFloorPlans.
            if (transaction.HasStarted()) transaction.RollBack();
            throw;
        }

        return new FloorPlanDto(
            viewPlan.Id.Value,
            viewPlan.Name,
            viewPlan.GenLevel?.Id.Value,
            viewPlan.GenLevel?.Name);
    }

    public IReadOnlyList<(LevelDto Level, string FloorPlanName)> CreateMissingFloorPlans()
    {
        var createdPlans = new List<(LevelDto Level, string FloorPlanName)>();
        var levelsToProcess = GetLevelsWithoutFloorPlans();

        // Each plan gets its own transaction inside this group, and Assimilate merges them into
        // one undo step.
        using var transGroup = new TransactionGroup(_doc, "Create Missing Floor Plans");
        transGroup.Start();
        try
        {
            foreach (var level in levelsToProcess)
            {
                var planDto = CreateFloorPlan(level);
                if (planDto != null)
                {
                    createdPlans.Add((level, planDto.Name));
                }
            }

            transGroup.Assimilate();
        }
        catch
        {
            // Any failure undoes every plan created so far in this run, then rethrows.
            if (transGroup.HasStarted())
            {
                transGroup.RollBack();
            }
            throw;
        }
        finally
        {
            // Runs on success and on failure, so the next query sees the document's new state.
            ClearCache();
        }

        return createdPlans;
    }
}
