using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using Contracts.Logging;
using Contracts.Revit;
using RevitLib.EventHandlers;

namespace RevitLib.Services;

/// <summary>
/// Provides methods to generate seperate tab for EAM model and generate an associated schedule.
/// </summary>
public sealed class EamService(UIApplication app, ILogger logger) : IEamService
{
    /// <summary>
    /// All members are taken from the document that is active at construction. Later calls keep
    /// working on that document even if the user switches documents.
    /// </summary>
    private readonly Document _doc = app.ActiveUIDocument.Document;
    private readonly UIDocument _uiDoc = app.ActiveUIDocument;
    private readonly UIApplication _app = app;
    private readonly RevitEventHandler<bool> _handler = new("GenerateEnergyModel");
    private bool _disposed;
    private readonly ILogger _logger = logger;

    public void Dispose()
    {
        if (_disposed) return;

        _disposed = true;
        _handler.Dispose();
    }

    public async Task<bool> GenerateEnergyModelAsync()
    {
        return await _handler.ExecuteAsync((_, _) =>
        {
            return GenerateEnergyModel();
        });
    }


    public bool GenerateEnergyModel()
    {
        // The generation call reports no result. Success is inferred afterwards from whether
        // analytical spaces now exist.
        EamServiceFunctions.GenerateEnergyModel(_uiDoc);

        // Report as likely success if the EAM model has been created.
        var detailModel = EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(_doc);
        var success = detailModel is not null && detailModel.GetAnalyticalSpaces().Any();

        return success;
    }

    /// <summary>
    /// Displays the EAM model and schedules as separate tabs and restores/opens previously open views.
    /// <para/>
    /// NOTE: This method requires the EAM model to already exist (e.g. by calling
    ///       <see cref="GenerateEnergyModelAsync"/> first) — it does NOT generate it.
    /// </summary>
    public async Task<bool> DisplayEamAndOpenViewsAsync(CancellationToken ct = default)
    {
        try
        {
            var previousViewIds = new List<string>();

            // Phase 1 (Revit main thread): show EAM model and schedule tabs
            if (!await _handler.ExecuteAsync((_, _) =>
            {
                // Runs on the Revit API thread through the external event handler. previousViewIds
                // is filled here and read in the second handler call.
                return EamServiceFunctions.DisplayEamAndSchedules(_app, _uiDoc, _logger, out previousViewIds);
            }, ct)) return false;

            // Add a delay to ensure that the EAM model finishes opening up before being activated
            await Task.Delay(400, ct);

            // Phase 2: Wait
            return await _handler.ExecuteAsync((_, _) =>
            {
                // Phase 3: restore previously open views and activate EAM view.
                return ContinueDeferredViewSetup(previousViewIds);
            }, ct);
        }
        catch (OperationCanceledException ex)
        {
            _logger.LogError("Operation for displaying EAM and opening views is cancelled: " + ex.Message);
            return false;
        }
        catch (Exception ex)
        {
            // Any other failure is logged and reported as false, so callers never receive an
            // exception from this method.
            _logger.LogError("A exception occured when trying to display EAM and opening view tabs: " + ex.Message);
            return false;
        }
    }

    public bool ContinueDeferredViewSetup(List<string> previousViewIds)
    {
        // Restore previously open views (reset) as tabs
        if (!EamServiceFunctions.OpenPreviouslyOpenViewsAsTabs(_app, _uiDoc, _logger, previousViewIds)) return false;

        // Finish by activating the EAM model view tab
        return EamServiceFunctions.ActivateEamView(_uiDoc);
    }
}
