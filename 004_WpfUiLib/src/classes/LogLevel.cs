/*
 * The severity of a log entry, which LogEntry.ToString prints as a level tag.
 */
namespace WpfUiLib.classes
{
    public enum LogLevel
    {
        Success,
        Default,
        Warning,
        Error,
    }
}
