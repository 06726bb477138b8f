using System;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Contracts.Utility;
using RevitLib.Services;
using RevitLib.Services.RoomsAndSpaces;
using Contracts.Auth;
using Contracts.Revit;
using Contracts.MTE;
using Document = Autodesk.Revit.DB.Document;
using MteLib.Services;
using WpfUiLib.controls;
using WpfUiLib.viewModels;


namespace RaltaVex.commands;


/// <summary>
/// Extension methods and entry point for the dialog; the dialog is tied to one document through
/// DocumentIdentifier.
/// </summary>
internal static class Helper
{
    /// <summary>
    /// An empty name is passed to the native bootstrapper.
    /// </summary>
    internal const string AddInPathEnvVar = "";

    /// <summary>
    /// Creates and shows (or focuses) the main IXRARIX Sync dialog for the specified Revit project.
    /// If an existing dialog is already open, it will be brought to the foreground instead of creating a new one.
    /// </summary>
    /// <param name="uiApp">The Revit UIApplication context used to initialise services and owner the dialog window.</param>
    /// <param name="services">The central services instance providing shared application-wide dependencies.</param>
    /// <returns>
    /// <c>true</c> if the dialog was successfully shown or focused; <c>false</c> if no Revit project is currently open.
    /// </returns>
    public static bool CreateDialog(UIApplication uiApp, ICentralServices services)
    {

        // Check if the window already exists
        var existingWindow = Application.Current.Windows
            .Cast<Window>()
            .FirstOrDefault(w => w.GetType().FullName == typeof(WpfUiLib.windows.RevitExportWindow).FullName);

        // Only one dialog is allowed at a time; a second command run refocuses it even if another
        // project is now active.
        if (existingWindow != null)
        {
            // Bring it to the front
            existingWindow.Activate();
            existingWindow.Focus();

            // Optional: restore if minimized
            if (existingWindow.WindowState == WindowState.Minimized)
                existingWindow.WindowState = WindowState.Normal;

            return true;
        }

        // Get the active project / UI document
        UIDocument uidoc = uiApp.ActiveUIDocument;

        // Reached when no document is open, since the command is always enabled.
        if (uidoc == null)
        {
            new TaskDialog("No Revit Project Open")
            {
                MainInstruction = "A Revit project must be open to continue.",
                MainContent = "Please open a Revit project and try again.",
                CommonButtons = TaskDialogCommonButtons.Ok
            }.Show();
            return false;
        }
        var document = uidoc.Document; // Access the document from Revit UIDocument

        IDocumentService documentService = new RevitDocumentService(services.InternalLogService.GetLoggerForTag("Revit"));
        ILevelService revitLevelService = new LevelService(uiApp);
        IRoomsAndSpacesService roomsAndSPacesService = new RoomsAndSpacesService(uiApp, null, services.InternalLogService);
        IEamService eamService = new EamService(uiApp, services.InternalLogService.GetLoggerForTag("Revit"));
        ISharedModelProducer sharedModelProducer = new EamSharedModelProducer(document);
        ISharedModelConsumer sharedModelConsumer = new MteSharedModelConsumer();


        WpfUiLib.windows.RevitExportWindow window =
            new WpfUiLib.windows.RevitExportWindow(
                services,
                documentService,
                revitLevelService,
                roomsAndSPacesService,
                eamService,
                sharedModelProducer,
                sharedModelConsumer);

        //  START - Setup the window to be a modeless dialog and linked to the running instance of Revit
        WindowInteropHelper helper = new WindowInteropHelper(window);
        // Owned by the Revit main window, so the modeless dialog stays above Revit and minimises
        // with it.
        helper.Owner = uiApp.MainWindowHandle;
        window.SetTitle(document);
        // Show rather than ShowDialog keeps the dialog modeless, so Revit stays usable while it is
        // open.
        window.Show();
        return true;
    }

    /// <summary>
    /// Sets the window title to reflect the current Revit document.
    /// The title is derived from the document's file path (if saved) or its title (if unsaved).
    /// If the document has no identifiable name, a generic placeholder is used instead.
    /// </summary>
    /// <param name="window">The <see cref="WpfUiLib.windows.RevitExportWindow"/> instance whose title is to be updated.</param>
    /// <param name="doc">The active Revit <see cref="Autodesk.Revit.DB.Document"/> whose name will be used for the title.</param>
    public static void SetTitle(this WpfUiLib.windows.RevitExportWindow window, Autodesk.Revit.DB.Document doc)
    {
        string docName = doc.PathName;

        if (string.IsNullOrEmpty(docName))
        {
            docName = doc.Title;
        }
        
        if (string.IsNullOrEmpty(docName))
        {
            docName = "Untitled Project";
        }

        window.Title = $"IXRARIX Sync - {docName}";
        // Combines path and title, e.g. "C:\p\a.rvt|a.rvt"; an unsaved project gives "|Project1".
        // Any rename must also update this, or MatchesDocument fails.
        window.DocumentIdentifier = $"{doc.PathName}|{doc.Title}"; // Used internally to track the document
    }

    /// <summary>
    /// Determines whether the given <see cref="WpfUiLib.windows.RevitExportWindow"/>
    /// is associated with the specified Revit document.
    /// </summary>
    /// <param name="window">
    /// The <see cref="WpfUiLib.windows.RevitExportWindow"/> instance to check.
    /// </param>
    /// <param name="doc">
    /// The Revit document to match against the window.
    /// </param>
    /// <returns>
    /// <c>true</c> if the window's document identifier matches the supplied Revit document; otherwise, <c>false</c>.
    /// </returns>
    public static bool MatchesDocument(this WpfUiLib.windows.RevitExportWindow window, Autodesk.Revit.DB.Document doc)
        => string.Equals(window.DocumentIdentifier, $"{doc.PathName}|{doc.Title}");

    /// <summary>
    /// Returns the major.minor.build of the executing assembly as a string (e.g. "2026.0.0").
    /// Used to advertise the Sync version to TORREVEL so it can enforce compatibility checks.
    /// </summary>
    public static string GetSyncVersion()
    {
        // Returns an empty string when the assembly has no version; the revision part is dropped.
        var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        return v == null ? string.Empty : $"{v.Major}.{v.Minor}.{v.Build}";
    }

}
