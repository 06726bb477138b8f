/*
 * Generates the analytical model and then displays it with its views reopened. Both stages must
 * report success for the step to succeed, and a false result or an exception from either one ends
 * in Failure with an error log.
 */
using Contracts.Revit;
using System;
using System.Threading;
using System.Threading.Tasks;
using WpfUiLib.services;

namespace WpfUiLib.viewModels.wizardSteps
{
    public class GenerateEamStepViewModel : WizardStepViewModel
    {
        private readonly IEamService _eamService;
        public GenerateEamStepViewModel(ILogService logService, IEamService eamService)
            : base(logService,
                title: "Generate Energy Analytical Model",
                description: "Generates the Energy Analytical Model, converting the detected floors, levels, rooms, and spaces into an analytical model suitable for energy performance analysis.",
                sidebarTitle: "Generate Energy Analytical Model",
                sidebarDescription: "Creates the Energy Analytical Model.")
        {
            _eamService = eamService;
        }

        public override bool ShowSeparatorAfter => true;

        protected override async Task<ExecutionResult> ExecuteStepAsync()
        {
            _logService.AddLog("Generating Energy Analytical Model...");

            try
            {
                if (await _eamService.GenerateEnergyModelAsync())
                {
                    _logService.AddSuccessLog("Energy Analytical Model generated successfully.");
                }
                else
                {
                    _logService.AddErrorLog("Failed to generate Energy Analytical Model."); 
                    return ExecutionResult.Failure;
                }

                // Runs only after generation succeeded; passing CancellationToken.None means this
                // call cannot be cancelled from here.
                if (await _eamService.DisplayEamAndOpenViewsAsync(CancellationToken.None))
                {
                    return ExecutionResult.Success;
                }
                else
                {
                    // Generation already succeeded at this point, yet the step still fails because
                    // the display stage returned false.
                    _logService.AddErrorLog("Failed to restore view tabs.");
                    return ExecutionResult.Failure;
                }
            }
            catch (Exception ex)
            {
                _logService.AddErrorLog($"Error generating Energy Analytical Model or restoring view tabs: {ex.Message}");
                return ExecutionResult.Failure;
            }
        }
    }
}
