namespace Contracts.Revit;

/// <summary>
/// Disposable, so the holder of an instance owns its lifetime and must dispose it.
/// </summary>
public interface ILevelService : IDisposable
{
    Task<IReadOnlyList<LevelDto>> GetAllLevelsAsync();
    Task<IReadOnlyList<FloorPlanDto>> GetAllFloorPlansAsync();
    
    /// <summary>
    /// Gets levels that don't have a corresponding FloorPlan.
    /// </summary>
    /// <returns>List of levels without floor plans</returns>
    Task<IReadOnlyList<LevelDto>> GetLevelsWithoutFloorPlansAsync();
    
    /// <summary>
    /// Creates FloorPlan views for levels that don't already have one.
    /// </summary>
    /// <returns>List of tuples containing the level and the name of the created FloorPlan</returns>
    Task<IReadOnlyList<(LevelDto Level, string FloorPlanName)>> CreateMissingFloorPlansAsync();
}
