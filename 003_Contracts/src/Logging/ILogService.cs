/*
 * Hands out per-tag loggers and reports the log sink location; each logger writes at four severity
 * levels.
 */
namespace Contracts.Logging;

public interface ILogService
{
    ILogger GetLoggerForTag(string tag);
    string GetSinkLocation();
}

public interface ILogger
{
    void LogInfo(string message);
    void LogSuccess(string message);
    void LogWarning(string message);
    void LogError(string message);
}
