using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces
{
    public sealed partial class RoomsAndSpacesService
    {
        /// <summary>
        /// Rays are cast in this view, so it must show the whole model. A view with an active
        /// section box is refused, whether it was just found or taken from the cache.
        /// </summary>
        private static void ValidateAnalysisView(View3D view)
        {
            if (view.IsSectionBoxActive)
            {
                throw new InvalidOperationException($"3D view '{view.Name}' has an active section box, which may cause ray-casting to fail. Please disable the section box or create a new 3D view without a section box for space creation.");
            }
        }
    }
}
