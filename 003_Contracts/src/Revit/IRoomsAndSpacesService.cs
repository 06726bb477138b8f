namespace Contracts.Revit;

/// <summary>
/// Records which strategy produced a space; Unknown is first so a default value means not set.
/// </summary>
public enum SpaceCreationMethod
{
    Unknown,
    PlacedForRoom,
    UnoccupiedPlanCircuit,
    VoidAboveCeiling,
    GridSamplingNoFloor,
    GridSamplingFloor,
    PlanTopology,
    AutoPlaced,
    CeilingGroups
}

/// <summary>
/// Unknown is the default value; CeilingVoid separates spaces above a ceiling from occupied ones.
/// </summary>
public enum MepSpaceKind
{
    Unknown,
    Occupied,
    CeilingVoid
}

public interface IRoomsAndSpacesService : IDisposable
{
    /// <summary>
    /// Gets all placed, non-redundant rooms in the document.
    /// </summary>
    /// <returns>A collection of room data transfer objects</returns>
    Task<IReadOnlyList<RoomData>> GetAllRoomsAsync();

    /// <summary>
    /// Gets all spaces in the document, excluding those created by AutoPlacedSpaces.
    /// </summary>
    /// <returns>A collection of space data transfer objects</returns>
    Task<IReadOnlyList<SpaceData>> GetAllSpacesAsync();

    /// <summary>
    /// Gets all spaces in the document along with their associated room GUIDs.
    /// </summary>
    /// <returns>A collection of space data transfer objects including their room associations</returns>
    Task<List<SpaceData>> GetSpaceToRoomAssociationsAsync();

    /// <summary>
    /// Deletes all rooms in the document.
    /// </summary>
    /// <returns>A tuple containing success status, count of rooms deleted and a message</returns>
    Task<(bool Success, int DeletedCount, string Message)> DeleteAllRoomsAsync();

    /// <summary>
    /// Deletes all spaces in the document.
    /// </summary>
    /// <returns>A tuple containing success status, count of spaces deleted and a message</returns>
    Task<(bool Success, int DeletedCount, string Message)> DeleteAllSpacesAsync();
    
    /// <summary>
    /// Creates rooms for placed spaces that don't have ESE_IESROOM_GUID.
    /// </summary>
    /// <param name="trimToCeilingHeight">Whether to trim the room to the ceiling height or not.</param>
    /// <returns>List of created room data transfer objects</returns>
    Task<List<RoomData>> CreateMissingRoomsAsync(bool trimToCeilingHeight = false);

    /// <summary>
    /// Creates spaces for rooms in the document that don't have associated spaces.
    /// Processes all quality levels (Level 1, 2, and 3) to ensure complete room-to-space coverage.
    /// Selects main placement box if there are multiple boxes representing the same room.
    /// A unplaced room needs to be in a placed boundary to be created.
    /// This method will move the room to keep it within its assigned room bounding area.
    /// 
    /// It is preferred that the level 1 model is created before the level 3 model is created.
    /// </summary>
    /// <param name="options">The configuration options for space creation</param>
    /// <returns>List of created space data transfer objects</returns>
    Task<List<SpaceData>> CreateMissingSpacesAsync(CreateSpacesOptions options);
    
    /// <summary>
    /// Turns on Volume Computations
    /// </summary>
    /// <returns>Successful or not</returns>
    Task<bool> TurnOnVolumeComputationsAsync();
}
