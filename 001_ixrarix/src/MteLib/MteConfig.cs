/*
 * Sets up the native MTE library once per process: it routes the library's log output to the
 * supplied log service, then validates a data folder and, optionally, a weather folder and hands
 * them to the library. Other classes call CheckInitialised before any native call, so Init must
 * run first. State is stored only after every check has passed, so a failed Init leaves
 * Initialised false.
 */
using Contracts.Logging;


namespace MteLib;

public static class MteConfig
{
    public static string  DataFolder      { get; private set; } = "";
    public static string  WeatherFolder   { get; private set; } = "";
    public static bool    Initialised     { get; private set; } = false;
    private static MteLogger? _logger;


    public static void Init(string dataFolder, string weatherFolder, ILogService logService)
    {
        // Initialise the logging...
        if (_logger == null)
        {
            // The logger is created and registered only on the first call, so later calls keep the
            // original log service.
            _logger = new MteLogger(logService);
            // Use the MTE logging interface, targeting the logger specified.
            ixrarix.mte_csharp.init_logging_ex(_logger, ixrarix.mte.logging.Severity.Info, ixrarix.mte.logging.Severity.None, string.Empty);
        }

        if (!System.IO.Directory.Exists(dataFolder))
        {
            throw new System.IO.DirectoryNotFoundException("MTE data folder not found: " + dataFolder);
        }
        if (!ixrarix.mte_csharp.set_datafolder(dataFolder))
        {
            throw new MteException("MTE data folder could not be set: " + dataFolder);
        }

        // A null or empty weather folder skips this step, and WeatherFolder is then stored as
        // given.
        if (!string.IsNullOrEmpty(weatherFolder))
        {
            if (!System.IO.Directory.Exists(weatherFolder))
            {
                throw new System.IO.DirectoryNotFoundException("MTE weather folder not found: " + weatherFolder);
            }
            if (!ixrarix.mte_csharp.set_weatherfile_folder(weatherFolder))
            {
                throw new MteException("MTE weather folder could not be set: " + weatherFolder);
            }
        }

        DataFolder    = dataFolder;
        WeatherFolder = weatherFolder;
        Initialised   = true;
    }


    public static void CheckInitialised()
    {
        if (!Initialised)
            throw new System.InvalidOperationException("MTE library is not initialised.");
    }
};
