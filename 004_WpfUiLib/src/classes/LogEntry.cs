/*
 * Holds one log message, which can be split into leading text, a link label and trailing text
 * around a URL, and renders it as a single line of text.
 */
using System;
using System.Globalization;

namespace WpfUiLib.classes
{
    public class LogEntry
    {
        public DateTime Timestamp { get; set; }
        public LogLevel LogLevel { get; set; }
        public string PrimaryText { get; set; }
        public string LinkUrl { get; set; }
        public string LinkText { get; set; }
        public string TextAfterLink { get; set; }

        public bool HasLink => !string.IsNullOrWhiteSpace(LinkUrl);
        /// <summary>
        /// Null parts concatenate as empty strings, so an entry without a link gives just
        /// PrimaryText.
        /// </summary>
        public string Message => PrimaryText + LinkText + TextAfterLink;

        public LogEntry(
            string primaryText,
            LogLevel logLevel,
            string linkUrl = null,
            string linkText = null,
            string textAfterLink = null,
            DateTime? timestamp = null)
        {
            PrimaryText = primaryText;
            LinkUrl = linkUrl;
            LinkText = linkText;
            TextAfterLink = textAfterLink;
            LogLevel = logLevel;
            // When no timestamp is supplied, the local time at construction is used.
            Timestamp = timestamp ?? DateTime.Now;
        }

        public override string ToString()
        {
            // Default and any value not listed here print as INFO.
            string levelText = LogLevel switch
            {
                LogLevel.Success => "SUCCESS",
                LogLevel.Warning => "WARNING",
                LogLevel.Error => "ERROR",
                _ => "INFO"
            };
            // Any non-null URL is appended in parentheses after the message.
            string link = LinkUrl != null ? $" ({LinkUrl})" : string.Empty;
            return $"[{Timestamp.ToString("f", CultureInfo.CurrentCulture)}] [{levelText}] {Message}{link}";
        }
    }
}
