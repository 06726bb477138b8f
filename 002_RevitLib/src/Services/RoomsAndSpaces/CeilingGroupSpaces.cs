/*
 * Finds the perimeter loops of a ceiling element, taken first from its sketch profile and
 * otherwise from the downward-facing planar faces of its solid geometry. Loops not longer than a
 * small threshold are dropped in both paths. An id that is not a ceiling gives an empty list, and
 * the face path can also return an empty list.
 */
using Autodesk.Revit.DB;

namespace RevitLib.Services.RoomsAndSpaces;

public static class CeilingGroupSpaces
{
    /// <summary>
    /// Lengths are in the document's internal length units.
    /// </summary>
    private const double MinLoopLength = 1.0e-6;
    /// <summary>
    /// Accepts a face only if its normal's Z is -0.8 or lower, within about 37 degrees of straight
    /// down.
    /// </summary>
    private const double MinDownwardNormalZ = 0.8; // bottom face has normal Z ≈ -1

    /// <summary>
    /// Perimeter loops of a ceiling. Primary source is the ceiling's Sketch — its Profile is the
    /// exact, level-aligned loop the designer drew. Falls back to the downward-facing
    /// planar faces of the ceiling's solid geometry when no sketch is available.
    /// </summary>
    public static IReadOnlyList<CurveLoop> PerimeterLoops(Document doc, ElementId ceilingId)
    {
        if (doc.GetElement(ceilingId) is not Ceiling ceiling)
        {
            return [];
        }

        try
        {
            var sketchId = ceiling.SketchId;
            // The sketch path is used only when the id is valid and resolves to a Sketch.
            if (sketchId is { } id && id != ElementId.InvalidElementId
                && doc.GetElement(id) is Sketch sketch)
            {
                var loops = new List<CurveLoop>();
                // Each curve array in the profile becomes one loop, so outer boundaries and inner
                // openings come back as separate loops.
                foreach (CurveArray array in sketch.Profile)
                {
                    var loop = new CurveLoop();
                    foreach (Curve c in array)
                    {
                        loop.Append(c);
                    }

                    if (loop.GetExactLength() > MinLoopLength)
                    {
                        loops.Add(loop);
                    }
                }

                // If no sketch loop passes the length check, the face fallback runs instead of
                // returning an empty list.
                if (loops.Count > 0)
                {
                    return loops;
                }
            }
        }
        catch (Exception)
        {
            // Fall through to face-walking fallback.
        }

        return BottomFaceLoops(ceiling);
    }

    private static List<CurveLoop> BottomFaceLoops(Ceiling ceiling)
    {
        // Coarse detail without references is enough to read face edges.
        var geomOptions = new Options
        {
            ComputeReferences = false,
            DetailLevel = ViewDetailLevel.Coarse
        };

        var loops = new List<CurveLoop>();
        foreach (var geomObj in ceiling.get_Geometry(geomOptions))
        {
            if (geomObj is not Solid solid || solid.Faces.Size == 0) continue;

            foreach (Face face in solid.Faces)
            {
                if (face is not PlanarFace planarFace) continue;
                if (planarFace.FaceNormal.Z > -MinDownwardNormalZ) continue;

                foreach (EdgeArray edgeLoop in face.EdgeLoops)
                {
                    try
                    {
                        var curveLoop = new CurveLoop();
                        foreach (Edge edge in edgeLoop)
                        {
                            // AsCurveFollowingFace orients each edge to match the face so that the
                            // curves join end to end in the loop.
                            curveLoop.Append(edge.AsCurveFollowingFace(face));
                        }

                        if (curveLoop.GetExactLength() > MinLoopLength)
                        {
                            loops.Add(curveLoop);
                        }
                    }
                    catch (Exception)
                    {
                        // Skip malformed loops silently.
                    }
                }
            }
        }

        return loops;
    }
}
