using System.IO;
using System.Runtime.InteropServices;
using Contracts.Logging;


namespace MteLib;

/// <summary>
/// Locates the native MTE folder, makes mte_csharp.dll loadable from it, and then initialises
/// MteConfig.
/// </summary>
public static class NativeBootstrapper
{
    private const string MtePathEnvVar = "IXRARIX_REVIT_MTE_PATH"; // only for testing/development

    private static bool _initialized;
    private static string? _mteDir; // where the resolver loads from; a retried Init re-points it


    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool SetDefaultDllDirectories(uint directoryFlags);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern nint AddDllDirectory(string newDirectory);

    [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool SetDllDirectory(string lpPathName);


    /// <summary>
    /// Registers the resolver for mte_csharp.dll and initializes the MTE library with its data folder.
    /// Returns false and sets errMsg when the DLL folder or the data folder was not found or init failed.
    /// </summary>
    public static bool Init(string addInPathEnvVar, out string errMsg, ILogService logService)
    {
        errMsg = "";

        // Set only once the work has succeeded, so a failed attempt is tried again on the next call.
        if (_initialized)
            return true;

        try
        {
            string mteDir = TryGetMteDirectory(addInPathEnvVar) ?? "";
            // The folder counts as valid only if it actually contains mte_csharp.dll.
            if (string.IsNullOrEmpty(mteDir) || !Directory.Exists(mteDir) || !File.Exists(Path.Combine(mteDir, "mte_csharp.dll")))
            {
                throw new DirectoryNotFoundException("MTE root folder not found or not valid: " + mteDir);
            }


            // Resolve mte_csharp.dll from the known location
            SetDllResolver(mteDir);


            // Data folder search order: mteDir itself if it holds ve_export, then mteDir/mte_data,
            // then mteDir/../data.
            string dataFolder = mteDir;
            if (!Directory.Exists(Path.Combine(mteDir, "ve_export")))
            {
                dataFolder = Path.Combine(mteDir, "mte_data");
                if (!Directory.Exists(dataFolder))
                {
                    dataFolder = Path.Combine(mteDir, "..", "data");
                    if (!Directory.Exists(dataFolder))
                        throw new DirectoryNotFoundException("MTE data folder not found: " + dataFolder);
                }
            }

            // Initialise MTE library with the found data folder
            MteConfig.Init(dataFolder, string.Empty, logService);

            _initialized = true;
            return true;
        }
        catch (System.Exception ex)
        {
            errMsg = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Registers a DllImportResolver for mte_csharp.dll that loads it from the given directory.
    /// </summary>
    private static void SetDllResolver(string mteDir)
    {
        // A resolver can be registered only once per assembly, so a retry only re-points it.
        bool registered = _mteDir != null;
        _mteDir = mteDir;
        if (registered)
            return;

        // We register on the MTE C# binding assembly since it imports mte_csharp.dll internally.
        System.Runtime.InteropServices.NativeLibrary.SetDllImportResolver(typeof(ixrarix.mte.SemanticVersion).Assembly, (name, asm, path) =>
        {
            // Normalise: strip any leading path, keep just the file name
            string stem = Path.GetFileName(name);
            // Requests such as "mte_csharp" and "mte_csharp.dll" both map to "mte_csharp.dll".
            string dllName = stem.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? stem : stem + ".dll";

            if (!dllName.StartsWith("mte_csharp", StringComparison.OrdinalIgnoreCase))
            {
                return System.IntPtr.Zero; // not ours, let the default resolver handle it
            }

            string fullPath = Path.Combine(_mteDir, dllName);
            // Returning zero falls back to the default search rather than failing here.
            if (!File.Exists(fullPath))
            {
                return System.IntPtr.Zero;
            }
            return NativeLibrary.Load(fullPath);
        });
    }


    /// <summary>Gets the directory of the currently executing add-in assembly.</summary>
    private static string? TryGetAddinDirectory(string addInPathEnvVar)
    {
        // 1. Check the environment variable specified by the caller (usually the plugin itself)
        if (!string.IsNullOrWhiteSpace(addInPathEnvVar))
        {
            var addInPathEnv = System.Environment.GetEnvironmentVariable(addInPathEnvVar);
            if (!string.IsNullOrWhiteSpace(addInPathEnv) && System.IO.Directory.Exists(addInPathEnv))
                return addInPathEnv;
        }

        // 2. Assembly.Location - valid when loaded from disk by the CLR normally (shouldn't be the case for Revit, but left for robustness)
        var asm = typeof(NativeBootstrapper).Assembly;
        if (!string.IsNullOrWhiteSpace(asm.Location))
        {
            var dir = Path.GetDirectoryName(asm.Location);
            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                return dir;
        }

        // 3. Module.FullyQualifiedName - set when the assembly was loaded from a stream/byte-code (esp. context for Revit)
        string fqn = asm.ManifestModule.FullyQualifiedName;
        if (!string.IsNullOrWhiteSpace(fqn) && File.Exists(fqn))
        {
            var dir = Path.GetDirectoryName(fqn);
            if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                return dir;
        }

        // 4. Last attempt scanning the process's loaded modules for this assembly file name
        string asmFileName = asm.GetName().Name ?? "";
        // Matches on the file name without extension against the assembly's simple name.
        foreach (var procModule in System.Diagnostics.Process.GetCurrentProcess().Modules.Cast<System.Diagnostics.ProcessModule>())
        {
            if (string.Equals(Path.GetFileNameWithoutExtension(procModule.FileName),
                              asmFileName,
                              StringComparison.OrdinalIgnoreCase))
            {
                var dir = Path.GetDirectoryName(procModule.FileName);
                if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                    return dir;
            }
        }

        return "";
    }


    /// <summary>
    /// Tries to figure out the directory which should contain mte_csharp.dll (without it being on the PATH). We do this in a few different ways.
    /// </summary>
    private static string TryGetMteDirectory(string addInPathEnvVar)
    {
        // Returns the expected MTE DLL directory, or an empty string if none was found.

        // From the dev build (when running from a debug build of the plugin and have confirmed we want the dev MTE folder instead)
        string mteDir = System.Environment.GetEnvironmentVariable(MtePathEnvVar) ?? "";
        if (!string.IsNullOrWhiteSpace(mteDir) && Directory.Exists(mteDir))
        {
            return mteDir; // dev override, used only when the folder exists
        }

        // From the path of the plugin (ideal case)
        string addInDir = TryGetAddinDirectory(addInPathEnvVar) ?? "";
        if (!string.IsNullOrWhiteSpace(addInDir))
        {
            // found the addin directory, create expected path and check it...
            mteDir = Path.Combine(addInDir, "runtimes", "win-x64", "native");
            if (!string.IsNullOrWhiteSpace(mteDir))
            {
                if (Directory.Exists(mteDir))
                    return mteDir;
            }
        }


        return "";
    }


}
