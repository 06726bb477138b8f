namespace Contracts.Revit;

/// <summary>
/// Represents space prototype data for testing and UI preview.
/// This is not a Revit-fetched space; it's a domain model for ViewModels.
/// </summary>
public sealed record SpaceData(
    long Id,
    string Name,
    string Number,
    long LevelId,
    string LevelName,
    double AreaM2,
    double? LocationX,
    double? LocationY,
    string SpaceType,
    long? AssociatedRoomId = null,
    MepSpaceKind SpaceKind = MepSpaceKind.Occupied,
    SpaceCreationMethod CreationMethod = SpaceCreationMethod.Unknown);
