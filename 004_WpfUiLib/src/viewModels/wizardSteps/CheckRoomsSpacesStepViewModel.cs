/*
 * Makes sure rooms and spaces exist before the analytical model is built. It reports counts before
 * and after creating missing ones and how many spaces are linked to a room. Every service call
 * sits inside one try block, so any exception logs an error and yields Failure instead of
 * escaping.
 */
using Contracts.Revit;
using System;
using System.Linq;
using System.Threading.Tasks;
using WpfUiLib.classes;
using WpfUiLib.services;

namespace WpfUiLib.viewModels.wizardSteps
{
    public class CheckRoomsSpacesStepViewModel : WizardStepViewModel
    {
        private const string DESCRIPTION = "Detects and tags rooms & spaces in the model, and can create any that are missing. Assigns identifiers and attributes required for Energy Analytical Model generation.\r\n\r\nRooms are architectural elements. Each room is a named area with a size.\r\nSpaces are building services elements. Each space is linked to a room and sits in the same place, but holds the data energy analysis needs.\r\n\r\nRooms and spaces are still separate elements. Adding one does not add or update the other.";

        private readonly IRoomsAndSpacesService _roomsAndSpacesService;
        public CheckRoomsSpacesStepViewModel(IRoomsAndSpacesService roomsAndSpacesService, ILogService logService)
            : base(logService,
                  title: "Detect Rooms & Spaces",
                  description: DESCRIPTION,
                  sidebarTitle: "Detect Rooms & Spaces",
                  sidebarDescription: "Scans, detects, and tags rooms and spaces.")
        {
            _roomsAndSpacesService = roomsAndSpacesService;
        }

        protected override async Task<ExecutionResult> ExecuteStepAsync()
        {
            try
            {
                // The service returns true only when it actually changed the setting, so the
                // message appears only then.
                if (await _roomsAndSpacesService.TurnOnVolumeComputationsAsync())
                {
                    _logService.AddLog("Computation options changed to include volumes.");
                }

                _logService.AddLog("Checking rooms and spaces...");
     
                var existingRooms = await _roomsAndSpacesService.GetAllRoomsAsync();
                var existingSpaces = await _roomsAndSpacesService.GetAllSpacesAsync();
                _logService.AddLog($"- {FormatRoomCount(existingRooms.Count)} found");
                _logService.AddLog($"- {FormatSpaceCount(existingSpaces.Count)} found");
                // Rooms are created before spaces, so any room made in this run already exists
                // when missing spaces are created.
                var newRooms = await _roomsAndSpacesService.CreateMissingRoomsAsync();

                var spaceOptions = new CreateSpacesOptions();
                var newSpaces = await _roomsAndSpacesService.CreateMissingSpacesAsync(spaceOptions);

                _logService.AddLog($"- {FormatRoomCount(newRooms.Count)} created");
                _logService.AddLog($"- {FormatSpaceCount(newSpaces.Count)} created");

                // Re-queried so the summary shows totals after creation, not the earlier counts
                // plus the created counts.
                var updatedRooms = await _roomsAndSpacesService.GetAllRoomsAsync();
                var updatedSpaces = await _roomsAndSpacesService.GetAllSpacesAsync();

                // Only associations whose AssociatedRoomId is set are counted; unlinked spaces are
                // excluded.
                int spacesWithAssociatedRooms = (await _roomsAndSpacesService.GetSpaceToRoomAssociationsAsync()).Count(x => x.AssociatedRoomId != null);
                string isAre = spacesWithAssociatedRooms == 1 ? "is" : "are";

                // The association count reuses the space formatter, e.g. "1 space is associated
                // with a room" or "3 spaces are associated with a room".
                _logService.AddSuccessLog($"After update - {FormatRoomCount(updatedRooms.Count)}; {FormatSpaceCount(updatedSpaces.Count)}; {FormatSpaceCount(spacesWithAssociatedRooms)} {isAre} associated with a room");

                return ExecutionResult.Success;
            }
            catch (Exception ex)
            {
                _logService.AddErrorLog($"Error checking rooms and spaces: {ex.Message}");
                return ExecutionResult.Failure;
            }
        }

        /// <summary>
        /// Pluralises only for counts other than one: 0 gives "0 rooms", 1 gives "1 room", 2 gives
        /// "2 rooms".
        /// </summary>
        internal static string FormatRoomCount(int roomCount) => $"{roomCount} room{(roomCount == 1 ? "" : "s")}";
        internal static string FormatSpaceCount(int spaceCount) => $"{spaceCount} space{(spaceCount == 1 ? "" : "s")}";
    }
}
