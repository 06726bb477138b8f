using System;
using System.IO;
using System.Reflection;

namespace RaltaVex.classes;

/// <summary>
/// Resolves assembly dependencies when the IXRARIX Revit Add-In is loaded
/// through Revit's Add-In Manager (AppDomain-based execution).
///
/// The lookup directory is taken from the Add-In environment variable.
/// </summary>
internal static class AssemblyResolver
{
    /// <summary>
    /// Set only when the resolve handler is attached, so the handler never runs with a null
    /// directory.
    /// </summary>
    private static string _dllPath;
    /// <summary>
    /// Makes Init run once; later calls do nothing, even if the first call attached no handler.
    /// </summary>
    private static bool _assemblyResolveChecked;

    /// <summary>
    /// Initialises assembly resolution when the add-in is run from the Add-In Manager.
    /// </summary>
    /// <param name="addInPathEnvVar">
    /// Environment variable containing the resolved DLL directory.
    /// </param>
    public static void Init(string addInPathEnvVar)
    {
        if (!_assemblyResolveChecked)
        {
            _assemblyResolveChecked = true;
            if (IsRunningFromAddInManager())
            {
                // An unset or blank variable leaves default resolution unchanged.
                var dllPath = Environment.GetEnvironmentVariable(addInPathEnvVar);
                if (!string.IsNullOrWhiteSpace(dllPath))
                {
                    _dllPath = dllPath;
                    AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                }
            }
        }
    }

    /// <summary>
    /// Determines whether the add-in was loaded from Revit's Add-In Manager.
    /// In that scenario <see cref="Assembly.Location"/> is empty.
    /// </summary>
    private static bool IsRunningFromAddInManager()
    {
        // Assemblies loaded from bytes have an empty Location.
        return string.IsNullOrWhiteSpace(Assembly.GetExecutingAssembly().Location);
    }

    /// <summary>
    /// Resolves assemblies from the configured directory if present.
    /// </summary>
    private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        // Only the simple name is used, so any version or culture requested is served by the file
        // of that name.
        var name = new AssemblyName(args.Name).Name + ".dll";
        var candidate = Path.Combine(_dllPath, name);
        // Returning null lets other resolvers or the default failure proceed.
        return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
    }
}
