/*
 * Ties a DocumentChanged handler to an IDisposable: the constructor attaches it at once, and
 * Dispose detaches it through the supplied dispatcher.
 */
using System;
using System.Windows.Threading;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;

namespace RevitLib.Services
{
    /// <summary>
    /// Keeps a DocumentChanged handler registered until disposed; the handler is
    /// removed on the dispatcher's thread.
    /// </summary>
    public sealed class DocumentChangedSubscription : IDisposable
    {
        private readonly Application _app;
        private readonly EventHandler<DocumentChangedEventArgs> _handler;
        private readonly Dispatcher _dispatcher;
        private bool _disposed;

        public DocumentChangedSubscription(Application app, EventHandler<DocumentChangedEventArgs> handler, Dispatcher dispatcher)
        {
            _app = app;
            _handler = handler;
            _dispatcher = dispatcher;
            _app.DocumentChanged += _handler;
        }

        public void Dispose()
        {
            // The flag makes repeated Dispose calls no-ops, so removal runs at most once.
            if (_disposed)
                return;
            _disposed = true;
            // Invoke is synchronous, so the handler is detached before Dispose returns.
            _dispatcher.Invoke(() =>
            {
                // Any exception from removal is swallowed, so this step never makes Dispose throw.
                try { _app.DocumentChanged -= _handler; } catch { }
            });
            GC.SuppressFinalize(this);
        }
    }
}
