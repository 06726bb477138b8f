// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.ApplicationServices, .DB.Events, .Exceptions,
// .Attributes): the session, its events and the add-in attributes. Not Revit: written from this
// project's callers only.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        // Stand-in only.
        internal Application(string versionName) => VersionName = versionName;

        public string VersionName { get; }

        /// <summary>
        /// Revit raises this after undo and redo as well as after commits; here it fires only when
        /// OnDocumentChanged is called.
        /// </summary>
        public event EventHandler<DocumentChangedEventArgs>? DocumentChanged;

        // Raised when a transaction commits.
        internal void OnDocumentChanged(Document document) => DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(document));
    }

    public class ControlledApplication
    {
        // Stand-in only.
        internal ControlledApplication(string subVersionNumber, string recordingJournalFilename)
        {
            SubVersionNumber = subVersionNumber;
            RecordingJournalFilename = recordingJournalFilename;
        }

        public string SubVersionNumber { get; }
        public string RecordingJournalFilename { get; }

        public event EventHandler<DocumentSavedAsEventArgs>? DocumentSavedAs;
        public event EventHandler<DocumentClosingEventArgs>? DocumentClosing;

        // Stand-in only: raise the events.
        internal void OnDocumentSavedAs(Document document) => DocumentSavedAs?.Invoke(this, new DocumentSavedAsEventArgs(document));

        // Stand-in only: true when no handler cancelled the close.
        internal bool OnDocumentClosing(Document document)
        {
            var args = new DocumentClosingEventArgs(document, true);
            DocumentClosing?.Invoke(this, args);
            return !args.IsCancelled;
        }
    }
}

namespace Autodesk.Revit.DB.Events
{
    public class DocumentChangedEventArgs : EventArgs
    {
        private readonly Document _document;

        internal DocumentChangedEventArgs(Document document) => _document = document;

        public Document GetDocument() => _document;
    }

    public class DocumentSavedAsEventArgs(Document document) : EventArgs
    {
        public Document Document { get; } = document;
    }

    public class DocumentClosingEventArgs(Document document, bool cancellable) : EventArgs
    {
        public Document Document { get; } = document;
        public bool Cancellable { get; } = cancellable;

        internal bool IsCancelled { get; private set; }

        /// <summary>
        /// Here, on an event that cannot be cancelled, this does nothing, where Revit throws an
        /// InvalidOperationException.
        /// </summary>
        public void Cancel() => IsCancelled = Cancellable;
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class InvalidOperationException(string message) : Exception(message);

    public class ArgumentException(string message) : Exception(message);
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }

    public enum RegenerationOption { Manual }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TransactionAttribute(TransactionMode mode) : Attribute
    {
        internal TransactionMode Mode { get; } = mode;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegenerationAttribute(RegenerationOption option) : Attribute
    {
        internal RegenerationOption Option { get; } = option;
    }
}
