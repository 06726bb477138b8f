using Contracts.Logging;
using WpfUiLib.classes;
using WpfUiLib.services;

namespace Tests.WpfUiLib;

/// <summary>
/// An internal log that drops every line, so a real UiLogService can be built for the view models.
/// </summary>
internal sealed class NullInternalLog : Contracts.Logging.ILogService, ILogger
{
    public ILogger GetLoggerForTag(string tag) => this;
    public string GetSinkLocation() => "nowhere";
    public void LogInfo(string message) { }
    public void LogSuccess(string message) { }
    public void LogWarning(string message) { }
    public void LogError(string message) { }

    public static UiLogService NewUiLog() => new(new NullInternalLog());
}

internal static class LogExtensions
{
    public static IEnumerable<string> Messages(this UiLogService log) => log.Logs.Select(entry => entry.Message);
    public static LogEntry Last(this UiLogService log) => log.Logs[^1];
}
