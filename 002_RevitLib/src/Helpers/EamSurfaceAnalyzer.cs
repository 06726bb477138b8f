using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Contracts.Shared;

namespace RevitLib.Helpers;

/// <summary>
/// Classifies an analytical surface as wall, floor or ceiling as seen from one of its spaces. A
/// surface's normal and polyloops face out of its primary space, so for its adjacent space they
/// are turned round, and a floor of one space is the ceiling of the other.
/// </summary>
public static class EamSurfaceAnalyzer
{
    /// <summary>
    /// Normals within 45 degrees of vertical make a surface horizontal.
    /// </summary>
    private static readonly double HorizontalNormalZ = Math.Sqrt(0.5);

    /// <summary>
    /// Returns the type by the surface's gbXML classification, the type by its normal, and whether
    /// the surface must be reversed to face out of this space. Classifications that name no wall,
    /// floor or ceiling (holes, shade fins, air and shade surfaces) take the type by the normal.
    /// </summary>
    public static (SurfaceType, SurfaceType, bool) DetermineSurfaceType(EnergyAnalysisSurface surface, EnergyAnalysisSpace space)
    {
        bool reverse = ShouldReverseFace(surface, space);
        SurfaceType byNormal = TypeOfNormal(reverse ? -surface.Normal : surface.Normal);
        SurfaceType byClassification = surface.Type switch
        {
            gbXMLSurfaceType.ExteriorWall or gbXMLSurfaceType.InteriorWall or gbXMLSurfaceType.UndergroundWall
                => SurfaceType.Wall,
            gbXMLSurfaceType.Roof or gbXMLSurfaceType.Ceiling or gbXMLSurfaceType.UndergroundCeiling
                => reverse ? SurfaceType.Floor : SurfaceType.Ceiling,
            gbXMLSurfaceType.InteriorFloor or gbXMLSurfaceType.SlabOnGrade or gbXMLSurfaceType.UndergroundSlab or gbXMLSurfaceType.RaisedFloor
                => reverse ? SurfaceType.Ceiling : SurfaceType.Floor,
            _ => byNormal,
        };
        return (byClassification, byNormal, reverse);
    }

    /// <summary>
    /// True when the space is not the surface's primary space, so the surface faces into it.
    /// </summary>
    public static bool ShouldReverseFace(EnergyAnalysisSurface surface, EnergyAnalysisSpace space) =>
        surface.GetAnalyticalSpace() is { } primary && primary.Id != space.Id;

    public static bool IsHorzType(SurfaceType t) => t is SurfaceType.Floor or SurfaceType.Ceiling;

    private static SurfaceType TypeOfNormal(XYZ outward)
    {
        double z = outward.Normalize().Z;
        return z >= HorizontalNormalZ ? SurfaceType.Ceiling
            : z <= -HorizontalNormalZ ? SurfaceType.Floor
            : SurfaceType.Wall;
    }
}
