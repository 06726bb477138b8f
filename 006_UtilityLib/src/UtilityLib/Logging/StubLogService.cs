/*
 * Provides a Serilog enricher that stamps a changeable value onto log events, plus a logger that
 * implements ILogService and ILogger but discards every message.
 */
using Contracts.Logging;
using Serilog.Core;
using Serilog.Events;

namespace UtilityLib.Logging
{
    /// <summary>
    /// The value is read again on each Enrich call, so SetValue affects every event logged after
    /// it. A null value adds no property.
    /// </summary>
    internal sealed class MutableEnricher<T> : ILogEventEnricher
    {
        private readonly string _propertyName;
        private T _value;

        public MutableEnricher(string propertyName, T initialValue = default!)
        {
            _propertyName = propertyName;
            _value = initialValue;
        }

        public void SetValue(T value) => _value = value;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            if (_value is not null)
            {
                // AddPropertyIfAbsent leaves in place a property of the same name that is already
                // on the event.
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(_propertyName, _value));
            }
        }
    }

    public sealed class StubLogService : ILogService, ILogger
    {
        public void LogInfo(string message)
        {
        }

        public void LogSuccess(string message)
        {
        }

        public void LogWarning(string message)
        {
        }

        public void LogError(string message)
        {
        }

        /// <summary>
        /// The tag is ignored, and each call returns a new no-op logger.
        /// </summary>
        public ILogger GetLoggerForTag(string tag) => new StubLogger();

        /// <summary>
        /// Returns an empty location because nothing is written anywhere.
        /// </summary>
        public string GetSinkLocation() => "";

        private sealed class StubLogger : ILogger
        {
            public void LogInfo(string message)
            {
            }

            public void LogSuccess(string message)
            {
            }

            public void LogWarning(string message)
            {
            }

            public void LogError(string message)
            {
            }
        }
    }
}
