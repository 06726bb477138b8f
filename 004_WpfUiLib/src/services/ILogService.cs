using System.Collections.ObjectModel;
using WpfUiLib.classes;

namespace WpfUiLib.services
{
    /// <summary>
    /// Logs is observable so bound views update on every add or clear. Changes should be made on
    /// the UI thread that owns the binding.
    /// </summary>
    public interface ILogService
    {
        /// <summary>
        /// Collection of log entries.
        /// </summary>
        ObservableCollection<LogEntry> Logs { get; }

        /// <summary>
        /// Adds a log entry.
        /// </summary>
        /// <param name="message">Log content.</param>
        /// <param name="level">Log level.</param>
        /// <param name="linkUrl">Optional link URL.</param>
        /// <param name="linkText">Optional link label.</param>
        /// <param name="textAfterLink">Optional suffix after link.</param>
        void AddLog(string message, LogLevel level = LogLevel.Default, string linkUrl = null, string linkText = null, string textAfterLink = null);

        /// <summary>
        /// Adds a success log.
        /// </summary>
        void AddSuccessLog(string message, string linkUrl = null, string linkText = null, string textAfterLink = null);

        /// <summary>
        /// Adds an error log.
        /// </summary>
        void AddErrorLog(string message, string linkUrl = null, string linkText = null, string textAfterLink = null);

        /// <summary>
        /// Adds a warning log.
        /// </summary>
        void AddWarningLog(string message, string linkUrl = null, string linkText = null, string textAfterLink = null);

        /// <summary>
        /// Clears all logs.
        /// </summary>
        void Clear();
    }
}
