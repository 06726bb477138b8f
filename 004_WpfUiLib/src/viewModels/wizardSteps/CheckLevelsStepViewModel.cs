/*
 * Reports each level with the floor plans that reference it, then tries to create floor plans for
 * any level lacking one. Success is returned when every level already had a plan or creation did
 * not throw. Only the creation call is guarded, so exceptions from the level and floor-plan
 * queries leave this method unhandled.
 */
using Contracts.Revit;
using System.Linq;
using System.Threading.Tasks;
using WpfUiLib.classes;
using WpfUiLib.services;

namespace WpfUiLib.viewModels.wizardSteps
{
    public class CheckLevelsStepViewModel : WizardStepViewModel
    {
        private readonly ILevelService _levelService;
        public CheckLevelsStepViewModel(ILevelService levelService, ILogService logService)
            : base(logService,
                title: "Identify Floor Plans",
                description: "Identifies all floor plans and levels in the model, defining the building’s vertical structure as the starting point for Energy Analytical Model creation.",
                sidebarTitle: "Identify Floor Plans",
                sidebarDescription: "Detects floor plans and levels defined in the model.")
        {
            _levelService = levelService;
        }

        protected override async Task<ExecutionResult> ExecuteStepAsync()
        {
            _logService.AddLog("Obtaining data about levels and floor plans...");

            var levels = await _levelService.GetAllLevelsAsync();
            var floorPlans = await _levelService.GetAllFloorPlansAsync();

            _logService.AddLog($"There are {levels.Count} levels and {floorPlans.Count} floor plans in total.");

            foreach (var lvl in levels)
            {
                // Plans are matched to levels by LevelId, so a level with no matching plan prints
                // "None".
                var floorPlansOfLevel = floorPlans.Where(fp => fp.LevelId == lvl.Id).ToList();
                string floorPlansInfo = floorPlansOfLevel.Count > 0 ? string.Join(", ", floorPlansOfLevel.Select(fp => fp.Name)) : "None";
                _logService.AddLog($"- Level name: {lvl.Name}; Floor Plans: {floorPlansInfo}");
            }

            // The service decides which levels lack plans; this list is not derived from the
            // grouping above.
            var levelsWithoutFloorPlans = await _levelService.GetLevelsWithoutFloorPlansAsync();

            if (levelsWithoutFloorPlans.Count > 0)
            {
                // With two such levels named A and B this logs "2 levels have no Floor Plans: A,
                // B".
                _logService.AddLog($"{levelsWithoutFloorPlans.Count} {(levelsWithoutFloorPlans.Count == 1 ? "level has" : "levels have")} no Floor Plans: {string.Join(", ", levelsWithoutFloorPlans.Select(l => l.Name))}");
                _logService.AddLog("Trying to create floor plans...");

                try
                {
                    var createdFloorPlans = await _levelService.CreateMissingFloorPlansAsync();
                    if (createdFloorPlans.Count > 0)
                    {
                        _logService.AddLog($"Added {createdFloorPlans.Count} {(createdFloorPlans.Count == 1 ? "floorplan" : "floorplans")}:");
                        // Each created entry deconstructs into the level it belongs to and the new
                        // plan's name.
                        foreach (var (associatedLevel, fpName) in createdFloorPlans)
                        {
                            _logService.AddLog($"- Floor Plan name: {fpName}; Associated Level name: {associatedLevel.Name}.");
                        }

                        // Re-queried only when something was created, so the success total
                        // reflects the new plans. Zero creations skip this and still succeed.
                        floorPlans = await _levelService.GetAllFloorPlansAsync();
                        _logService.AddSuccessLog($"Total Floor Plans (after update): {floorPlans.Count}");
                    }
                }
                catch (System.Exception ex)
                {
                    _logService.AddErrorLog($"Error creating floor plans: {ex.Message}");
                    return ExecutionResult.Failure;
                }
            }
            else
            {
                _logService.AddSuccessLog("All levels have floor plans.");
            }
            return ExecutionResult.Success;
        }
    }
}
