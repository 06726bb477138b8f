namespace Contracts.Revit;

/// <summary>
/// DTO for Revit Room element.
/// </summary>
/// <param name="Id">Room Revit Element Id (as long).</param>
/// <param name="Name">Room name.</param>
/// <param name="Number">Room number.</param>
/// <param name="LevelId">Parent level Revit Element Id.</param>
/// <param name="LevelName">Parent level name.</param>
/// <param name="AreaM2">Room area in square meters.</param>
/// <param name="LocationX">Room location X in model feet (project conversion applied client-side).</param>
/// <param name="LocationY">Room location Y in model feet (project conversion applied client-side).</param>
/// <param name="PhaseName">Name of the "Phase Created" parameter, if any.</param>
public sealed record RoomData(
    long Id,
    string Name,
    string Number,
    long LevelId,
    string LevelName,
    double AreaM2,
    double? LocationX,
    double? LocationY,
    string? PhaseName);
