using System;
using Contracts.Logging;
using Serilog;
using Serilog.Core;
using ILogger = Contracts.Logging.ILogger;

namespace UtilityLib.Logging
{
    /// <summary>
    /// Writes every tagged logger's lines to one log file through Serilog. Each line carries the
    /// tag, the current model identifier and the Revit version, add-in version and journal file
    /// given at creation.
    /// </summary>
    public sealed class SerilogLogService : ILogService, IDisposable
    {
        private const string OUTPUT_TEMPLATE =
            "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] [{Tag}] [{ModelIdentifier}] " +
            "[Revit {RevitVersion}, Sync {SyncVersion}, {JournalFile}] {Message:lj}{NewLine}{Exception}";

        private readonly string _logFile;
        private readonly Logger _logger;
        private readonly MutableEnricher<string> _modelIdentifier = new("ModelIdentifier");

        public SerilogLogService(string logFile, string revitVersion, string syncVersion, string journalFile)
        {
            _logFile = logFile;
            // shared lets several Revit sessions append to the same file.
            _logger = new LoggerConfiguration()
                .Enrich.With(_modelIdentifier)
                .Enrich.WithProperty("RevitVersion", revitVersion)
                .Enrich.WithProperty("SyncVersion", syncVersion)
                .Enrich.WithProperty("JournalFile", journalFile)
                .WriteTo.File(logFile, outputTemplate: OUTPUT_TEMPLATE, shared: true)
                .CreateLogger();
        }

        public ILogger GetLoggerForTag(string tag) => new TaggedLogger(_logger.ForContext("Tag", tag));

        public string GetSinkLocation() => _logFile;

        /// <summary>
        /// Lines written after this call carry the new identifier.
        /// </summary>
        public void UpdateModelIdentifier(string modelIdentifier) => _modelIdentifier.SetValue(modelIdentifier);

        public void Dispose() => _logger.Dispose();

        /// <summary>
        /// The message is passed as a property, so braces in it are not read as a template.
        /// Serilog has no success level; success lines are information lines marked as such.
        /// </summary>
        private sealed class TaggedLogger(Serilog.ILogger log) : ILogger
        {
            public void LogInfo(string message) => log.Information("{Text}", message);

            public void LogSuccess(string message) => log.Information("Success: {Text}", message);

            public void LogWarning(string message) => log.Warning("{Text}", message);

            public void LogError(string message) => log.Error("{Text}", message);
        }
    }
}
