namespace Contracts.Revit;

/// <summary>
/// DTO for Revit ViewPlan (floor plan).
/// </summary>
/// <param name="Id">Revit View Id (element id used as the object's RevitId).</param>
/// <param name="Name">View name.</param>
/// <param name="LevelId">Optional linked level Revit Id.</param>
/// <param name="LevelName">Optional linked level name (resolved server-side from Revit).</param>
public sealed record FloorPlanDto(long Id, string Name, long? LevelId, string? LevelName);
