/*
 * Runs the level and rooms-and-spaces wizard steps against hand-written fakes of their services
 * and compares the lines they log with the expected text. The fakes keep plain lists that their
 * create methods extend, so the totals a step logs after an update add the created items to the
 * starting ones. Each Start goes through the step's command, as the wizard runs it, and the tests
 * read IsCompleted and the last log entry to tell success, a failed result and an escaped
 * exception apart.
 */
using Contracts.Revit;
using WpfUiLib.classes;
using WpfUiLib.viewModels.wizardSteps;
using Xunit;

namespace Tests.WpfUiLib;

public class StepViewModelTests
{
    /// <summary>
    /// A level service whose answers the test fills in; it counts create calls and records whether
    /// Started had fired when the levels were queried.
    /// </summary>
    private sealed class FakeLevels : ILevelService
    {
        public List<LevelDto> Levels = new();
        public List<FloorPlanDto> Plans = new();
        public List<LevelDto> Missing = new();
        public Func<IReadOnlyList<(LevelDto, string)>> Create = () => Array.Empty<(LevelDto, string)>();
        public Exception? QueryError;
        public bool StartedBeforeQuery;
        /// <summary>
        /// The test points this at its own Started handler flag, which is read at query time.
        /// </summary>
        public Func<bool> HasStarted = () => false;
        public int Creates;

        public Task<IReadOnlyList<LevelDto>> GetAllLevelsAsync()
        {
            StartedBeforeQuery = HasStarted();
            if (QueryError != null) throw QueryError;
            return Task.FromResult<IReadOnlyList<LevelDto>>(Levels);
        }

        /// <summary>
        /// Plans is copied on each call, unlike Levels and Missing, so a list already handed to the
        /// step does not change when plans are created.
        /// </summary>
        public Task<IReadOnlyList<FloorPlanDto>> GetAllFloorPlansAsync() => Task.FromResult<IReadOnlyList<FloorPlanDto>>(Plans.ToList());
        public Task<IReadOnlyList<LevelDto>> GetLevelsWithoutFloorPlansAsync() => Task.FromResult<IReadOnlyList<LevelDto>>(Missing);

        public Task<IReadOnlyList<(LevelDto Level, string FloorPlanName)>> CreateMissingFloorPlansAsync()
        {
            Creates++;
            var created = Create();
            // Created plans get ids from 100 plus the current count and take their level's id and
            // name, so with one existing plan a new one gets id 101 and lists under its level.
            Plans.AddRange(created.Select(c => new FloorPlanDto(100 + Plans.Count, c.Item2, c.Item1.Id, c.Item1.Name)));
            return Task.FromResult<IReadOnlyList<(LevelDto, string)>>(created);
        }

        public void Dispose() { }
    }

    private static readonly LevelDto L1 = new(1, "Level 1", 0, true), L2 = new(2, "Level 2", 3, true);

    [Fact]
    public async Task CheckLevelsAllLevelsHavePlansSucceedsWithoutCreating()
    {
        var log = NullInternalLog.NewUiLog();
        var levels = new FakeLevels
        {
            Levels = { L1, L2 },
            Plans = { new(10, "Plan A", 1, "Level 1"), new(11, "Plan B", 1, "Level 1"), new(12, "Plan C", 2, "Level 2"), new(13, "Site", null, null) },
        };
        var step = new CheckLevelsStepViewModel(levels, log);

        await step.StartCommand.ExecuteAsync(null);

        Assert.True(step.IsCompleted);
        Assert.Equal(0, levels.Creates);
        // The first two messages are not checked.
        Assert.Equal(new[]
        {
            "There are 2 levels and 4 floor plans in total.",
            "- Level name: Level 1; Floor Plans: Plan A, Plan B",
            "- Level name: Level 2; Floor Plans: Plan C",
            "All levels have floor plans.",
        }, log.Messages().Skip(2));
    }

    [Fact]
    public async Task CheckLevelsMissingPlansAreCreatedAndTheNewTotalLogged()
    {
        var log = NullInternalLog.NewUiLog();
        var levels = new FakeLevels
        {
            Levels = { L1, L2 },
            Plans = { new(10, "Plan A", 1, "Level 1") },
            Missing = { L2 },
            Create = () => new[] { (L2, "Level 2 plan") },
        };
        var step = new CheckLevelsStepViewModel(levels, log);

        await step.StartCommand.ExecuteAsync(null);

        Assert.True(step.IsCompleted);
        // The new total of 2 is the one existing plan plus the one the fake added to Plans.
        Assert.Equal(new[]
        {
            "- Level name: Level 2; Floor Plans: None",
            "1 level has no Floor Plans: Level 2",
            "Trying to create floor plans...",
            "Added 1 floorplan:",
            "- Floor Plan name: Level 2 plan; Associated Level name: Level 2.",
            "Total Floor Plans (after update): 2",
        }, log.Messages().Skip(4));
    }

    /// <summary>
    /// WizardStepViewModel's rule: Started is raised before the step runs; a failed step clears
    /// IsCompleted, an exception out of the step is logged and leaves it as it was.
    /// </summary>
    [Theory]
    [InlineData(false, false, "Error creating floor plans: no view type")]
    [InlineData(true, true, "Error: no view type")]
    public async Task StartRaisesStartedFirstAndSetsIsCompletedOnlyFromAResult(bool queryThrows, bool completedAfter, string lastLog)
    {
        var log = NullInternalLog.NewUiLog();
        var levels = new FakeLevels { Levels = { L1 }, Missing = { L1 } };
        // Either the level query throws, so the exception escapes the step, or plan creation
        // throws and the step reports a failure of its own.
        if (queryThrows) levels.QueryError = new InvalidOperationException("no view type");
        else levels.Create = () => throw new InvalidOperationException("no view type");
        // IsCompleted starts true, so each row shows whether the run cleared it.
        var step = new CheckLevelsStepViewModel(levels, log) { IsCompleted = true };
        bool started = false;
        step.Started += (_, _) => started = true;
        // Links the fake to the handler flag, so the query records whether Started was raised
        // before the step asked for levels.
        levels.HasStarted = () => started;

        await step.StartCommand.ExecuteAsync(null);

        Assert.True(levels.StartedBeforeQuery);
        Assert.Equal(completedAfter, step.IsCompleted);
        Assert.Equal((LogLevel.Error, lastLog), (log.Last().LogLevel, log.Last().Message));
    }

    /// <summary>
    /// A rooms-and-spaces service that starts with one room and no spaces; creating adds room 2, or
    /// spaces 11 and 12, of which only 11 has a room.
    /// </summary>
    private sealed class FakeRoomsAndSpaces : IRoomsAndSpacesService
    {
        public readonly List<RoomData> Rooms = new() { Room(1) };
        public readonly List<SpaceData> Spaces = new();
        public CreateSpacesOptions? Options;
        /// <summary>
        /// Nullable, so Assert.False fails unless CreateMissingRoomsAsync was actually called, and
        /// with false.
        /// </summary>
        public bool? Trim;
        public Exception? SpaceError;

        private static RoomData Room(long id) => new(id, $"Room {id}", $"{id}", 1, "Level 1", 20, 0, 0, null);
        private static SpaceData Space(long id, long? roomId) => new(id, $"Space {id}", $"{id}", 1, "Level 1", 20, 0, 0, "Office", roomId);

        public Task<bool> TurnOnVolumeComputationsAsync() => Task.FromResult(true);
        public Task<IReadOnlyList<RoomData>> GetAllRoomsAsync() => Task.FromResult<IReadOnlyList<RoomData>>(Rooms.ToList());
        public Task<IReadOnlyList<SpaceData>> GetAllSpacesAsync() => Task.FromResult<IReadOnlyList<SpaceData>>(Spaces.ToList());
        public Task<List<SpaceData>> GetSpaceToRoomAssociationsAsync() => Task.FromResult(Spaces.ToList());

        public Task<List<RoomData>> CreateMissingRoomsAsync(bool trimToCeilingHeight = false)
        {
            Trim = trimToCeilingHeight;
            Rooms.Add(Room(2));
            return Task.FromResult(new List<RoomData> { Rooms[^1] });
        }

        public Task<List<SpaceData>> CreateMissingSpacesAsync(CreateSpacesOptions options)
        {
            Options = options;
            // The options are recorded before the error is thrown, and no spaces are added.
            if (SpaceError != null) throw SpaceError;
            var created = new List<SpaceData> { Space(11, 1), Space(12, null) };
            Spaces.AddRange(created);
            return Task.FromResult(created);
        }

        /// <summary>
        /// Any call to either delete method throws, so a step that deleted would fail.
        /// </summary>
        public Task<(bool Success, int DeletedCount, string Message)> DeleteAllRoomsAsync() => throw new InvalidOperationException("the step never deletes");
        public Task<(bool Success, int DeletedCount, string Message)> DeleteAllSpacesAsync() => throw new InvalidOperationException("the step never deletes");
        public void Dispose() { }
    }

    [Fact]
    public async Task CheckRoomsSpacesCreatesMissingRoomsAndSpacesAndCountsAssociatedSpaces()
    {
        var log = NullInternalLog.NewUiLog();
        var service = new FakeRoomsAndSpaces();
        var step = new CheckRoomsSpacesStepViewModel(service, log);

        await step.StartCommand.ExecuteAsync(null);

        Assert.True(step.IsCompleted);
        Assert.False(service.Trim);
        Assert.Equal(new CreateSpacesOptions(), service.Options);
        // Two rooms is one found plus one created; only space 11 carries a room id, hence one
        // associated space.
        Assert.Equal(new[]
        {
            "Computation options changed to include volumes.",
            "Checking rooms and spaces...",
            "- 1 room found",
            "- 0 spaces found",
            "- 1 room created",
            "- 2 spaces created",
            "After update - 2 rooms; 2 spaces; 1 space is associated with a room",
        }, log.Messages().Skip(1));
        Assert.Equal(LogLevel.Success, log.Last().LogLevel);
    }

    [Fact]
    public async Task CheckRoomsSpacesAnyServiceErrorFailsTheStepWithItsMessage()
    {
        var log = NullInternalLog.NewUiLog();
        // The creation error escapes the service, yet the step logs it with its own prefix and
        // clears IsCompleted.
        var step = new CheckRoomsSpacesStepViewModel(new FakeRoomsAndSpaces { SpaceError = new InvalidOperationException("no level") }, log) { IsCompleted = true };

        await step.StartCommand.ExecuteAsync(null);

        Assert.False(step.IsCompleted);
        Assert.Equal((LogLevel.Error, "Error checking rooms and spaces: no level"), (log.Last().LogLevel, log.Last().Message));
    }
}
