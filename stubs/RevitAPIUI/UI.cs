// Stand-in for Revit's RevitAPIUI.dll (Autodesk.Revit.UI, .UI.Events): the user-interface side of
// a session, external events and the ribbon. Not Revit: written from this project's callers only.
using System.Windows.Media;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded, Failed, Cancelled }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }

    public class ExternalCommandData
    {
        // Stand-in only.
        internal ExternalCommandData(UIApplication application) => Application = application;

        public UIApplication Application { get; }
    }

    public class UIApplication
    {
        // The session of the flow that made it: external events made later in that flow run in it.
        internal static readonly AsyncLocal<UIApplication?> Session = new();

        // Stand-in only: starts a session.
        internal UIApplication(Application application)
        {
            Application = application;
            Session.Value = this;
        }

        public Application Application { get; }
        // Stand-in only: set to open a document in the session.
        public UIDocument? ActiveUIDocument { get; internal set; }
        public IntPtr MainWindowHandle => IntPtr.Zero;

        // A posted command runs after the current command returns.
        internal List<RevitCommandId> PostedCommands { get; } = new();

        public bool CanPostCommand(RevitCommandId commandId) => true;

        public void PostCommand(RevitCommandId commandId) => PostedCommands.Add(commandId);
    }

    public class UIDocument
    {
        private readonly List<ElementId> _openViews = new();
        private ElementId _activeViewId = ElementId.InvalidElementId;

        // Stand-in only.
        internal UIDocument(Document document) => Document = document;

        public Document Document { get; }

        // Making a view active opens it as a tab if it is not open yet.
        public View? ActiveView
        {
            get => Document.GetElement(_activeViewId) as View;
            set
            {
                ElementId id = (value ?? throw new ArgumentNullException(nameof(value))).Id;
                if (!_openViews.Contains(id)) _openViews.Add(id);
                _activeViewId = id;
            }
        }

        public IList<UIView> GetOpenUIViews() => _openViews.Select(id => new UIView(this, id)).ToList();

        // Nothing is drawn here.
        public void RefreshActiveView() { }

        public void RequestViewChange(View view) => ActiveView = view;

        // Only 3D views can be closed; a closed active view hands over to the last open view.
        internal void Close(ElementId viewId)
        {
            if (Document.GetElement(viewId) is not View { ViewType: ViewType.ThreeD })
                throw new Exceptions.InvalidOperationException("Only 3D views can be closed.");
            _openViews.Remove(viewId);
            if (_activeViewId == viewId) _activeViewId = _openViews.LastOrDefault() ?? ElementId.InvalidElementId;
        }
    }

    public class UIView
    {
        private readonly UIDocument _uiDocument;

        internal UIView(UIDocument uiDocument, ElementId viewId)
        {
            _uiDocument = uiDocument;
            ViewId = viewId;
        }

        public ElementId ViewId { get; }

        public void Close() => _uiDocument.Close(ViewId);
    }

    public enum PostableCommand { TileViews }

    public class RevitCommandId
    {
        private RevitCommandId(PostableCommand command) => Command = command;

        internal PostableCommand Command { get; }

        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) => new(postableCommand);
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    // An event belongs to the session it was made in. There is no message loop here, so raising
    // runs the handler at once with that session's UIApplication, one handler at a time.
    public class ExternalEvent : IDisposable
    {
        private readonly IExternalEventHandler _handler;
        private readonly UIApplication _app;
        private bool _disposed;

        private ExternalEvent(IExternalEventHandler handler, UIApplication app)
        {
            _handler = handler;
            _app = app;
        }

        public static ExternalEvent Create(IExternalEventHandler handler) =>
            new(handler, UIApplication.Session.Value ?? throw new Exceptions.InvalidOperationException("There is no session to run the event in."));

        public void Raise()
        {
            if (_disposed) return;
            lock (_app) _handler.Execute(_app);
        }

        public void Dispose() => _disposed = true;
    }

    public class UIControlledApplication
    {
        private readonly List<RibbonPanel> _panels = new();

        // Stand-in only.
        internal UIControlledApplication(ControlledApplication controlledApplication) => ControlledApplication = controlledApplication;

        public ControlledApplication ControlledApplication { get; }

        // Stand-in only: the panels made, for the host to show.
        internal IReadOnlyList<RibbonPanel> Panels => _panels;

        public event EventHandler<Events.ViewActivatedEventArgs>? ViewActivated;
        public event EventHandler<Events.ThemeChangedEventArgs>? ThemeChanged;

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            var panel = new RibbonPanel(panelName);
            _panels.Add(panel);
            return panel;
        }

        // Stand-in only: raise the events.
        internal void OnViewActivated(Document document) => ViewActivated?.Invoke(this, new Events.ViewActivatedEventArgs(document));
        internal void OnThemeChanged() => ThemeChanged?.Invoke(this, new Events.ThemeChangedEventArgs());
    }

    public class RibbonPanel
    {
        internal RibbonPanel(string name) => Name = name;

        internal string Name { get; }

        internal List<RibbonItem> Items { get; } = new();

        public RibbonItem AddItem(PushButtonData itemData)
        {
            var button = new PushButton(itemData);
            Items.Add(button);
            return button;
        }
    }

    public class PushButtonData(string name, string text, string assemblyName, string className)
    {
        internal string Name { get; } = name;
        internal string Text { get; } = text;
        internal string AssemblyName { get; } = assemblyName;
        internal string ClassName { get; } = className;
        public string ToolTip { get; set; } = "";
        public string LongDescription { get; set; } = "";
        public string AvailabilityClassName { get; set; } = "";
    }

    public abstract class RibbonItem;

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) => Data = data;

        internal PushButtonData Data { get; }

        public ImageSource? LargeImage { get; set; }
        public ImageSource? Image { get; set; }
    }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Cancel = 2, Close = 4 }

    public enum TaskDialogResult { Ok, Cancel, Close }

    public class TaskDialog(string title)
    {
        internal string Title { get; } = title;
        public string MainInstruction { get; set; } = "";
        public string MainContent { get; set; } = "";
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Ok;

        // There is no user here: the dialog is answered with its accepting button, the first of
        // Ok and Close that it has, else Cancel.
        public TaskDialogResult Show() =>
            CommonButtons.HasFlag(TaskDialogCommonButtons.Ok) ? TaskDialogResult.Ok
            : CommonButtons.HasFlag(TaskDialogCommonButtons.Close) ? TaskDialogResult.Close
            : TaskDialogResult.Cancel;
    }

    public enum UITheme { Light, Dark }

    public static class UIThemeManager
    {
        public static UITheme CurrentTheme { get; internal set; }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class ViewActivatedEventArgs(Document document) : EventArgs
    {
        public Document Document { get; } = document;
    }

    public class ThemeChangedEventArgs : EventArgs;
}
