/*
 * Registers the add-in with Revit. On startup it builds the shared central services, adds a ribbon
 * button that launches the command class by name, and subscribes to view, theme and document
 * events; shutdown unsubscribes all of them. The static services field is shared by the event
 * handlers and by the CentralServices property, which wraps it in a fresh adapter on each read.
 * The document handlers find the open export window by comparing type names. They retitle it after
 * a Save As, or close it when its document closes, asking first if the close can be cancelled.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using Autodesk.Revit.DB.Events;
using Contracts.Auth;
using Contracts.Logging;
using RaltaVex.commands;
using RaltaVex.classes;


namespace RaltaVex;

/// <summary>
/// Exposes the library's central services through the contracts interface by forwarding each
/// property to the wrapped instance. A null instance is rejected at construction, so reading
/// CentralServices before OnStartup has assigned the field throws.
/// </summary>
public sealed class WrapCentralServices : Contracts.Utility.ICentralServices, IDisposable
{
    private readonly UtilityLib.CentralServices _services;

    public ILogService InternalLogService => _services.InternalLogService;

    public IAuthService AuthService => _services.AuthService;

    public string IXRARIXSyncVersion => _services.IXRARIXSyncVersion;

    public Contracts.Utility.IUpdateCheckService UpdateCheckService => _services.UpdateCheckService;

    public WrapCentralServices(UtilityLib.CentralServices services)
    {
        _services = services ?? throw new ArgumentException("Cannot be called before services is initialised.");
    }

    public void Dispose()
    {
        return;
    }
}


public class RaltaVexApp : IExternalApplication
{
    PushButton _button;

    private static UtilityLib.CentralServices _centralServices;
    /// <summary>
    /// Builds a new wrapper on every read, so callers share the underlying services but not the
    /// wrapper object.
    /// </summary>
    public static Contracts.Utility.ICentralServices CentralServices => new WrapCentralServices(_centralServices);
    

    public static void OnViewActivated(object sender, ViewActivatedEventArgs args)
    {
        // The field is null until OnStartup creates the services, so the identifier update is
        // skipped in that case.
        if (_centralServices != null)
        {
            // The identifier falls back from the saved path to the title and then to a fixed
            // label. For example, an unsaved new project has an empty path, so its title is
            // reported instead.
            string documentName = args.Document.PathName;

            if (string.IsNullOrEmpty(documentName))
            {
                documentName = args.Document.Title;
            }

            if (string.IsNullOrEmpty(documentName))
            {
                documentName = "Untitled Project";
            }

            // Update backend model Identifier
            _centralServices.GetInternalLogService().UpdateModelIdentifier(documentName);

        }

    }
    

    public Result OnStartup(UIControlledApplication application)
    {
        // This runs before any library type below is constructed, so dependency assemblies can be
        // resolved from the add-in directory when loading runs through the Add-In Manager.
        AssemblyResolver.Init(Helper.AddInPathEnvVar);
        var cApp = application.ControlledApplication;
        var revitVersion = cApp.SubVersionNumber; // ie. "2026.1"
        var journalFile = cApp.RecordingJournalFilename;

        _centralServices = new UtilityLib.CentralServices(
            revitVersion, 
            Helper.GetSyncVersion(),
            journalFile);

        var panel = application.CreateRibbonPanel("IXRARIX Sync");
        string assemblyLocation = Assembly.GetExecutingAssembly().Location;

        // The button names the command class by its full type name in this assembly, and the
        // availability class decides when Revit enables it.
        var buttonData = new PushButtonData(
            "IXRARIXSyncBtn",
            "IXRARIX Sync",
            assemblyLocation,
            "RaltaVex.commands.RaltaVexCommand")
        {
            ToolTip = "Launch the IXRARIX Sync Add-In.",
            LongDescription = "Convert an existing Revit project into a simulation-ready TORREVEL model.",
            AvailabilityClassName = $"{typeof(RaltaVexCommandAvailability).FullName}"
        };


        // Add item in the panel.
        _button = panel.AddItem(buttonData) as PushButton;
        // Icons are set here and again on each theme change. ApplyIcons returns early if the cast
        // above gave no button.
        ApplyIcons();

        application.ViewActivated += OnViewActivated;
        application.ThemeChanged += OnThemeChanged;
        application.ControlledApplication.DocumentSavedAs += OnDocumentSavedAs;
        application.ControlledApplication.DocumentClosing += OnDocumentClosed;

        return Result.Succeeded;
    }

    public Result OnShutdown(UIControlledApplication application)
    {
        application.ViewActivated -= OnViewActivated;
        application.ThemeChanged -= OnThemeChanged;
        application.ControlledApplication.DocumentSavedAs -= OnDocumentSavedAs;
        application.ControlledApplication.DocumentClosing -= OnDocumentClosed;
        _button = null;

        // The null check covers the case where startup failed before the services were assigned.
        _centralServices?.Dispose();

        return Result.Succeeded;
    }

    /// <summary>
    /// Triggered when the document is saved with a new name / path.
    /// The current path is only known after this point.  Update the UI accordingly.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnDocumentSavedAs(object sender, DocumentSavedAsEventArgs e)
    {
        // The window is matched by full type name. If the matched window is not castable to the
        // expected type, the cast gives null and the handler returns.
        var window = Application.Current?.Windows.Cast<Window>().FirstOrDefault(w => w.GetType().FullName == typeof(WpfUiLib.windows.RevitExportWindow).FullName) as WpfUiLib.windows.RevitExportWindow;
        if (window == null)
        {
            // IXRARIXSync hasn't been opened.  Do nothing.
            return;
        }

        // Retitling also rewrites the stored path-and-title identifier, so MatchesDocument still
        // recognises this window under the new path when the document later closes.
        Helper.SetTitle(window, e.Document);
        if (window.DataContext is WpfUiLib.viewModels.RevitExportWindowViewModel vm)
        {
            vm.LogService.AddWarningLog($"Project path has changed: {e.Document.PathName}");
        }
    }

    /// <summary>
    /// Triggered when the document is closed.
    /// Ensures that the window (if open) is also closed.
    /// REMINDER this event is triggered on any document closed, including unsaved projects family documents etc.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private static void OnDocumentClosed(object sender, DocumentClosingEventArgs e)
    {
        var window = Application.Current?.Windows
            .Cast<Window>()
            .FirstOrDefault(w => w.GetType().FullName == typeof(WpfUiLib.windows.RevitExportWindow).FullName) 
            as WpfUiLib.windows.RevitExportWindow;

        if (window == null)
        {
            return;
        }

        // This handler fires for every closing document, including families and other projects, so
        // only a document whose path and title equal the window's stored identifier closes it.
        if (!window.MatchesDocument(e.Document))
        {
            return;
        }

        // When Revit does not allow the close to be cancelled, the window is closed without
        // asking.
        if (!e.Cancellable)
        {
            CloseDialogHelper(window);
            return;
        }

        // Choosing Cancel vetoes the document close and keeps the window open. Choosing Close
        // falls through and closes the window.
        if (new TaskDialog("Export In Progress")
        {
            MainInstruction = "IXRARIX Sync is open for this project.",
            MainContent = $"Closing the project '{e.Document.Title}' will also close the IXRARIX Sync dialog. Any progress will be lost.\n\nWould you like to continue?",
            CommonButtons = TaskDialogCommonButtons.Cancel | TaskDialogCommonButtons.Close
        }.Show() == TaskDialogResult.Cancel)
        {
            e.Cancel();
            return;
        }

        CloseDialogHelper(window);
    }

    private static void CloseDialogHelper(Window window)
    {
        if (window == null)
        {
            return;
        }

        // Close must run on the window's own dispatcher thread, so calls from another thread are
        // marshalled there synchronously with Invoke.
        if (!window.Dispatcher.CheckAccess())
        {
            window.Dispatcher.Invoke(() => window.Close());
            return;
        }

        window.Close();
        
    }


    private void OnThemeChanged(object sender, ThemeChangedEventArgs e)
    {
        // Update for plugin.
        ApplyIcons();
    }

    /// <summary>
    /// Any exception from the theme query is treated as the dark theme.
    /// </summary>
    private static bool IsDarkTheme()
    {
        try
        {
            return UIThemeManager.CurrentTheme == UITheme.Dark;
        }
        catch
        {
            // UIThemeManager unavailable (e.g., older Revit) — default to dark (IXRARIX default)
            return true;
        }
    }

    private void ApplyIcons()
    {
        if (_button is null)
        {
            return;
        }

        var darkTheme = IsDarkTheme();

        // Load errors are swallowed. LoadBitmapFromResource itself returns null rather than
        // throwing, and in that case the button image becomes null.
        try
        {
            _button.LargeImage = Utility.LoadBitmapFromResource("IXRARIX_SYNC_Logo_RGB_32x32.png");
            _button.Image      = Utility.LoadBitmapFromResource("IXRARIX_SYNC_Logo_RGB_16x16.png");
        }
        catch { }
    }
}
