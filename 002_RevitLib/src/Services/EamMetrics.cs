/*
 * Reads a document's main energy analysis detail model and turns each analytical space into SI
 * area and volume totals, plus a list of shading surfaces with their areas. Extract drives the
 * flow: for each space, BuildSpaceMetrics walks the space's analytical surfaces, sums each
 * surface's polyloop and opening areas, and adds them to exterior or interior totals chosen by
 * ClassifySurface. ComputeVolumeM3 walks the same surfaces again to get the enclosed volume. Both
 * classification and volume rely on EamSurfaceAnalyzer for face orientation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Contracts.Shared;
using RevitLib.Helpers;

namespace RevitLib.Services;

/// <summary>
/// Pure extractor that reads EAM space and surface-type data from a Revit model
/// into SI-unit metrics.  No Revit API side effects — only reads Revit elements.
/// </summary>
public static class EamMetrics
{
    public static ModelGeometryMetrics? Extract(Document doc)
    {
        EnergyAnalysisDetailModel? eam = EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(doc);
        // A missing model and a model without spaces both return null, so callers cannot tell the
        // two cases apart.
        if (eam is null)
            return null;

        IList<EnergyAnalysisSpace> analyticSpaces = eam.GetAnalyticalSpaces();
        if (analyticSpaces.Count == 0)
            return null;

        var spaces = analyticSpaces.Select(sp => BuildSpaceMetrics(sp)).ToList();

        // Each shading entry's area is the sum of all its polyloops, and its name falls back to
        // the element id text when Name is null.
        var shadings = eam.GetAnalyticalShadingSurfaces()
            .Select(sf => new ShadingMetrics(
                sf.Name ?? sf.Id.ToString(),
                UnitConversion.ToSI(sf.GetPolyloops().Sum(p => p.ComputeArea()), UnitTypeId.SquareMeters)))
            .ToList();

        return new ModelGeometryMetrics(spaces, shadings);
    }

    private static SpaceMetrics BuildSpaceMetrics(EnergyAnalysisSpace space)
    {
        double wallGross = 0, floorGross = 0, roofGross = 0;
        double wallOpenings = 0;       // exterior walls + windows/doors
        double intWallGross = 0, intFloorGross = 0, ceilingGross = 0;
        double intOpenings = 0;        // interior walls + doors + windows

        foreach (EnergyAnalysisSurface esurf in space.GetAnalyticalSurfaces())
        {
            // Opening area is summed separately and is not subtracted from the gross area.
            double grossM2 = ComputeLoopAreaM2(esurf.GetPolyloops());
            double openM2 = esurf.GetAnalyticalOpenings()
                .Sum(o => ComputeLoopAreaM2(o.GetPolyloops()));

            SurfaceKind kind = ClassifySurface(space, esurf);

            // Each surface adds its gross area to exactly one total, and only wall kinds also add
            // opening area.
            switch (kind)
            {
                case SurfaceKind.ExtRoof: roofGross += grossM2; break;
                case SurfaceKind.ExtFloor: floorGross += grossM2; break;
                case SurfaceKind.ExtWall: wallGross += grossM2; wallOpenings += openM2; break;
                case SurfaceKind.Ceiling: ceilingGross += grossM2; break;
                case SurfaceKind.IntFloor: intFloorGross += grossM2; break;
                case SurfaceKind.IntWall: intWallGross += grossM2; intOpenings += openM2; break;
            }

            // Every kind belongs to one of the two groups below, so a ShadeFin's gross area is
            // always counted again as openings. For example, a 2 m² ShadeFin classified ExtWall
            // adds 2 to wallGross and 2 to wallOpenings.
            if (esurf.Type == gbXMLSurfaceType.ShadeFin)
            {
                if (kind == SurfaceKind.ExtWall || kind == SurfaceKind.ExtRoof || kind == SurfaceKind.ExtFloor)
                    wallOpenings += grossM2;
                else if (kind == SurfaceKind.IntWall || kind == SurfaceKind.IntFloor || kind == SurfaceKind.Ceiling)
                    intOpenings += grossM2;
            }
        }

        // FloorArea counts interior and exterior floors but excludes ceilings and roofs.
        double internalEnvGross = intFloorGross + floorGross;
        double volumeM3 = ComputeVolumeM3(space);

        return new SpaceMetrics(
            Name: space.Name ?? space.Id.ToString(),
            Volume: volumeM3,
            FloorArea: internalEnvGross,
            ExtWallArea: wallGross,
            ExtFloorArea: floorGross,
            ExtRoofArea: roofGross,
            ExtOpeningsArea: wallOpenings,
            IntWallsArea: intWallGross,
            IntFloorsArea: intFloorGross,
            CeilingsArea: ceilingGross,
            IntOpeningsArea: intOpenings);
    }

    /// <summary>
    /// Uses the divergence theorem: volume is the sum over faces of area times (centroid · normal)
    /// / 3. For a unit cube with a corner at the origin, the three faces at x, y or z = 1 each give
    /// 1·1/3, the faces through the origin give 0, and the total is 1.
    /// </summary>
    private static double ComputeVolumeM3(EnergyAnalysisSpace space)
    {
        double sumM3 = 0.0;
        foreach (EnergyAnalysisSurface surf in space.GetAnalyticalSurfaces())
        {
            bool reverse = EamSurfaceAnalyzer.ShouldReverseFace(surf, space);

            foreach (Polyloop poly in surf.GetPolyloops())
            {
                var pts = poly.GetPoints();
                // Loops with fewer than three points enclose no area and are skipped.
                if (pts.Count < 3)
                    continue;

                double areaM2 = poly.ComputeArea();
                XYZ centroid = poly.Centroid;
                XYZ normal = poly.Direction.Normalize();
                if (reverse)
                    normal = -normal;

                sumM3 += areaM2 * centroid.DotProduct(normal) / 3.0;
            }
        }
        // Math.Abs makes the result independent of whether the normals point consistently inward
        // or outward.
        return UnitConversion.ToSI(Math.Abs(sumM3), UnitTypeId.CubicMeters);
    }

    private enum SurfaceKind { ExtRoof, ExtFloor, ExtWall, Ceiling, IntFloor, IntWall }

    private static SurfaceKind ClassifySurface(EnergyAnalysisSpace space, EnergyAnalysisSurface surface)
    {
        EnergyAnalysisSpace adj = surface.GetAdjacentAnalyticalSpace();
        EnergyAnalysisSpace mapped = surface.GetAnalyticalSpace();
        // A surface counts as exterior when it has no adjacent space or when its adjacent space is
        // the same as its mapped space.
        bool exterior = adj is null || mapped.Id == adj.Id;

        var (orientSI, classifySI, reverseFace) = EamSurfaceAnalyzer.DetermineSurfaceType(surface, space);
        SurfaceType effective = orientSI;

        // ShadeFin: derive from classification
        if (surface.Type == gbXMLSurfaceType.ShadeFin)
            effective = classifySI;

        // Horizontal surfaces split on Ceiling: exterior ones become a roof or a floor, and
        // interior ones become a ceiling or an interior floor.
        bool horiz = EamSurfaceAnalyzer.IsHorzType(effective);

        if (exterior)
        {
            if (horiz)
                return effective == SurfaceType.Ceiling ? SurfaceKind.ExtRoof : SurfaceKind.ExtFloor;

            return SurfaceKind.ExtWall;
        }
        else
        {
            if (horiz)
                return effective == SurfaceType.Ceiling ? SurfaceKind.Ceiling : SurfaceKind.IntFloor;

            return SurfaceKind.IntWall;
        }
    }

    /// <summary>
    /// An empty sequence of loops yields 0.
    /// </summary>
    private static double ComputeLoopAreaM2(IEnumerable<Polyloop> loops) =>
        UnitConversion.ToSI(loops.Sum(loop => loop.ComputeArea()), UnitTypeId.SquareMeters);
}
