/*
 * Formats the native library's current version as major.minor.patch, after checking
 * initialisation.
 */
namespace MteLib;

public static class MteFunctions
{
    public static string MteVersionString
    {
        get
        {
            MteConfig.CheckInitialised();
            var v = ixrarix.mte_csharp.current_mte_version;
            return v.major + "." + v.minor + "." + v.patch;
        }
    }
};
