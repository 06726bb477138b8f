/*
 * Extension helpers for Revit points and mesh triangles: a strict distance test and a triangle's
 * centroid.
 */
using Autodesk.Revit.DB;

namespace RevitLib.Helpers;

public static class GeometryExtensions
{
    /// <summary>
    /// Strict comparison, so points exactly the given distance apart are not closer.
    /// </summary>
    public static bool CloserThan(this XYZ a, XYZ b, double distance) => a.DistanceTo(b) < distance;

    /// <summary>
    /// Averages the three vertices; (0,0,0), (3,0,0) and (0,3,0) give (1,1,0).
    /// </summary>
    public static XYZ Centroid(this MeshTriangle t) => (t.get_Vertex(0) + t.get_Vertex(1) + t.get_Vertex(2)) / 3;
}
