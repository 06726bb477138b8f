using Autodesk.Revit.DB;
using RevitLib.Services.RoomsAndSpaces;

namespace RevitLib
{
    /// <summary>
    /// Entry point into Revit functionality.
    /// </summary>
    public static class RevitFunctions
    {
        /// <summary>
        /// Fixed text for confirming the library has loaded and can be called.
        /// </summary>
        public static string TestString { get { return "RevitLib is working!"; } }
    }
}
