using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using MteLib;
using System;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Revit.UI.Events;
using MteLib.Services;
using RevitLib.Services;
using RevitLib.Services.RoomsAndSpaces;
using WpfUiLib.controls;
using Contracts.Auth;
using Contracts.MTE;
using Contracts.Revit;
using System.Security.Policy;
using WpfUiLib.windows;
using Contracts.Utility;

namespace RaltaVex.commands;

/// <summary>
/// Represents the entry point for executing the IXRARIX Revit Add-In command within Autodesk Revit.
/// Implements:
/// <list type="bullet">
///   <item><description><see cref="IExternalCommand"/> – Provides the <see cref="Execute"/> method that Revit calls when the add-in is triggered.</description></item>
///   <item><description><see cref="IExternalCommandAvailability"/> – Implicitly implemented via <see cref="RaltaVexCommandAvailability"/> to control when the command is available in the Revit UI.</description></item>
/// </list>
/// </summary>
[Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
[Autodesk.Revit.Attributes.Regeneration(RegenerationOption.Manual)]
public class RaltaVexCommand : IExternalCommand
{
    /// <summary>
    /// Executes the IXRARIX Revit add-in command.
    /// Initializes core services, ensures native dependencies are loaded,
    /// and attempts to open the main IXRARIX application window.
    /// </summary>
    /// <param name="commandData">
    /// Provides access to the current Revit application and document context.
    /// </param>
    /// <param name="message">
    /// Output parameter used to return an error message to Revit if the command fails.
    /// </param>
    /// <param name="elements">
    /// A collection of model elements selected prior to command execution.
    /// </param>
    /// <returns>
    /// <see cref="Result.Succeeded"/> if the command completes successfully;
    /// otherwise, <see cref="Result.Failed"/>.
    /// </returns>
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        // A new wrapper over the shared services; it throws if the application has not started.
        var services = RaltaVexApp.CentralServices;
        // Native dependencies must be loaded before any service or window that uses them is built.
        if (!NativeBootstrapper.Init(Helper.AddInPathEnvVar, out var error, services.InternalLogService))
        {
            message = $"NativeBootstrapper failed to initialize: {error}";
            return Result.Failed;
        }

        try
        {
            // False means no project was open; the user has already been told, so no message is
            // set.
            if (Helper.CreateDialog(commandData.Application, services))
            {
                return Result.Succeeded;
            }
        }
        catch (Exception ex)
        {
            // Any exception while building the dialog is reported to Revit as a failed command
            // with its message.
            message = ex.Message;
        }

        return Result.Failed;
    }
}

/// <summary>
/// Determines the availability of the IXRARIX Revit add-in command.
/// The command is always available in this implementation.
/// </summary>
public class RaltaVexCommandAvailability : IExternalCommandAvailability
{
    /// <summary>
    /// Indicates whether the IXRARIX Revit add-in command should be enabled.
    /// This implementation always returns <c>true</c>.
    /// </summary>
    /// <param name="applicationData">The Revit application context.</param>
    /// <param name="selectedCategories">The currently selected element categories.</param>
    /// <returns>
    /// Always returns <c>true</c>.
    /// </returns>
    public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories) => true;
}
