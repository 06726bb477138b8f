/*
 * Collects log messages in an observable collection for display and forwards each one to an
 * internal logger tagged "UI". Every Add method goes through AddLog, which first appends the entry
 * and then writes a plain-text form of it to the logger, picking the logger call by level. Clear
 * empties only the displayed collection; anything already written to the logger stays there.
 */
using Contracts.Logging;
using System.Collections.ObjectModel;
using WpfUiLib.classes;

namespace WpfUiLib.services
{
    public class UiLogService : ILogService
    {
        private readonly ILogger _internalLogger;
        public ObservableCollection<LogEntry> Logs { get; }

        public UiLogService(Contracts.Logging.ILogService internalLogService)
        {
            // The first entry tells the user where the internal log sink writes, as reported by
            // GetSinkLocation.
            _internalLogger = internalLogService.GetLoggerForTag("UI");
            Logs = new ObservableCollection<LogEntry>();
            AddLog("Writing application logs to: " + internalLogService.GetSinkLocation());
        }

        public void AddLog(string message, LogLevel level = LogLevel.Default, string? linkUrl = null, string? linkText = null, string? textAfterLink = null)
        {
            var entry = new LogEntry(message, level, linkUrl, linkText, textAfterLink);
            Logs.Add(entry);

            // The logger takes a single string, so link text and any text after the link are
            // dropped, and a URL, when present, is appended in parentheses after the entry's
            // message.
            string logMessage = linkUrl != null ? $"{entry.Message} ({linkUrl})" : entry.Message;
            switch (level)
            {
                case LogLevel.Success:
                    _internalLogger.LogSuccess(logMessage);
                    break;
                case LogLevel.Warning:
                    _internalLogger.LogWarning(logMessage);
                    break;
                case LogLevel.Error:
                    _internalLogger.LogError(logMessage);
                    break;
                // LogLevel.Default, and any level without its own case, is logged as info.
                default:
                    _internalLogger.LogInfo(logMessage);
                    break;
            }
        }

        public void AddSuccessLog(string message, string? linkUrl = null, string? linkText = null, string? textAfterLink = null)
        {
            AddLog(message, LogLevel.Success, linkUrl, linkText, textAfterLink);
        }

        public void AddErrorLog(string message, string? linkUrl = null, string? linkText = null, string? textAfterLink = null) 
        {
            AddLog(message, LogLevel.Error, linkUrl, linkText, textAfterLink);
        }

        public void AddWarningLog(string message, string? linkUrl = null, string? linkText = null, string? textAfterLink = null)
        {
            AddLog(message, LogLevel.Warning, linkUrl, linkText, textAfterLink);
        }

        public void Clear()
        {
            Logs.Clear();
        }
    }
}
