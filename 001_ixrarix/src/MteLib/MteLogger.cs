using Contracts.Logging;
using ixrarix.mte.logging;

namespace MteLib
{
    /// <summary>
    /// Implements the MTE write log interface and routes any logs to the appropriate log on the native plugin.
    /// </summary>
    internal class MteLogger : ixrarix.mte.logging.ILogAppender
    {
        private readonly Contracts.Logging.ILogger _logger;


        public MteLogger(ILogService logService)
        {
            _logger = logService.GetLoggerForTag("MTE");
        }


        /// <summary>
        /// Called by the native engine, possibly from engine threads; it must not throw, so every
        /// severity maps to a log call.
        /// </summary>
        public override void write(Severity severity, string message)
        {
            // The MTE severity enum is a little different, and there is a "verbose" level without an equivalent red plugin level
            switch (severity)
            {
                // Fatal and Error both go to LogError, since the host has no separate fatal level.
                case ixrarix.mte.logging.Severity.Fatal:
                    _logger.LogError(message);
                    break;
                case ixrarix.mte.logging.Severity.Error:
                    _logger.LogError(message);
                    break;
                case ixrarix.mte.logging.Severity.Warning:
                    _logger.LogWarning(message);
                    break;
                case ixrarix.mte.logging.Severity.Info:
                    _logger.LogInfo(message);
                    break;
                // Debug, Verbose, None and unknown values are all folded into LogInfo rather than
                // dropped.
                case ixrarix.mte.logging.Severity.Debug:
                    _logger.LogInfo(message);
                    break;
                case ixrarix.mte.logging.Severity.Verbose:
                    _logger.LogInfo(message);
                    break;
                case ixrarix.mte.logging.Severity.None:
                    _logger.LogInfo(message);
                    break;
                default:
                    _logger.LogInfo(message);
                    break;
            }


        }
    }
} // end MTE library namespace
