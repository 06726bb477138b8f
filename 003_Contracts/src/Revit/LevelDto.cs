namespace Contracts.Revit;

/// <summary>
/// DTO for Revit Level.
/// </summary>
/// <param name="Id">Revit Level Id.</param>
/// <param name="Name">Level name.</param>
/// <param name="Elevation">Cached elevation value (feet, project conversion applied client-side).</param>
/// <param name="IsBuildingStory">Whether this is a building story (LevelBuilding).</param>
public sealed record LevelDto(long Id, string Name, double Elevation, bool IsBuildingStory);
