using System.Collections.Concurrent;
using Autodesk.Revit.UI;

namespace RevitLib.EventHandlers;

/// <summary>
/// Runs delegates on Revit's API thread through an external event, and hands each result or
/// exception back through the task. One handler serves any number of calls, run in the order made.
/// </summary>
public sealed class RevitEventHandler<T> : IExternalEventHandler, IDisposable
{
    private readonly string _name;
    private readonly ExternalEvent _externalEvent;
    private readonly ConcurrentQueue<Action<UIApplication>> _pending = new();

    public RevitEventHandler(string name)
    {
        _name = name;
        _externalEvent = ExternalEvent.Create(this);
    }

    public Task<T> ExecuteAsync(Func<UIApplication, CancellationToken, T> action, CancellationToken ct = default)
    {
        // Continuations run off Revit's thread, so awaiting code never holds up Revit's turn.
        var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        _pending.Enqueue(app =>
        {
            // A call cancelled before Revit's turn does not run at all.
            if (ct.IsCancellationRequested)
            {
                completion.TrySetCanceled(ct);
                return;
            }

            try
            {
                completion.TrySetResult(action(app, ct));
            }
            catch (Exception ex)
            {
                completion.TrySetException(ex);
            }
        });
        _externalEvent.Raise();
        return completion.Task;
    }

    public void Execute(UIApplication app)
    {
        while (_pending.TryDequeue(out var work))
        {
            work(app);
        }
    }

    public string GetName() => _name;

    public void Dispose() => _externalEvent.Dispose();
}
