/*
 * Reads a saved MTE project and turns it into plain metrics: one SpaceMetrics per space summary
 * and one ShadingMetrics per shade space, across every model in the file. Space figures come
 * straight from the native per-model summary. Shade areas are summed facet by facet through a
 * geometry engine that is opened per model. Once the project is open, it is closed and disposed on
 * every path.
 */
using Contracts.Shared;

namespace MteLib.Services;

public static class MteMetrics
{
    /// <summary>
    /// Opens the MTE database read-only, extracts per-space metrics for all spaces and per-shade metrics for all local shades, then closes it.
    /// Space metrics come from SpaceSummary; shading areas use the geometry engine.
    /// Returns null if the file is missing or contains no models.
    /// </summary>
    public static ModelGeometryMetrics? Extract(string dbPath)
    {
        // This throws if MteConfig.Init has not run, even when the file is missing.
        MteConfig.CheckInitialised();

        if (!System.IO.File.Exists(dbPath))
            return null;

        var dataStore = ixrarix.mte_csharp.open_project(dbPath);
        if (dataStore == null)
            return null;

        try
        {
            var models = dataStore.get_models();
            // Returning here still runs the finally block, so the project is closed.
            if (models.Count == 0)
                return null;

            var spaceMetrics  = new List<SpaceMetrics>();
            var shadingMetrics = new List<ShadingMetrics>();

            foreach (var model in models)
            {
                foreach (var s in ixrarix.mte_csharp.get_model_summary(dataStore, model.id))
                {
                    // Door, window and hole areas are summed into one figure per side; for
                    // example, 2.0 + 3.5 + 0.5 gives 6.0.
                    double extOpeningsArea = s.ext_openings.area_doors + s.ext_openings.area_windows + s.ext_openings.area_holes;
                    double intOpeningsArea = s.int_openings.area_doors + s.int_openings.area_windows + s.int_openings.area_holes;

                    spaceMetrics.Add(new SpaceMetrics(
                        s.name,
                        s.volume,
                        s.floor_area,
                        s.ext_wall_area,
                        s.ext_floor_area,
                        s.ext_roof_area,
                        extOpeningsArea,
                        intOpeningsArea,
                        s.int_wall_area,
                        s.int_floor_area,
                        s.int_ceiling_area));
                }

                // Shading areas require a facet walk per shade surface — use the geometry API
                int geo = ixrarix.mte_csharp.initialise_geometry_engine(dataStore, model.id);
                // The engine handle is released in finally even if a facet lookup throws, before
                // the next model opens its own.
                try
                {
                    foreach (var (_, building) in model.buildings)
                    {
                        foreach (var (_, space) in building.spaces)
                        {
                            // Only local and topographical shade spaces are measured here; all
                            // other spaces are covered by the summary loop above.
                            if (space.type != ixrarix.mte.spatial.SpaceType.LocalShade
                                && space.type != ixrarix.mte.spatial.SpaceType.TopographicalShade)
                                continue;

                            using var info = new ixrarix.mte.FacetInfo();
                            info.flags = 16u;

                            double area = 0.0;
                            foreach (var surfId in space.surfaces)
                            {
                                var surf = building.surfaces[surfId];
                                // A surface whose facet lookup returns false adds nothing, so a
                                // shade with no readable facets is still listed with area 0.
                                if (ixrarix.mte_csharp.get_facet_info(geo, surf.geom_tag, space.geom_tag, info))
                                    area += info.area;
                            }

                            shadingMetrics.Add(new ShadingMetrics(space.name, area));
                        }
                    }
                }
                finally
                {
                    ixrarix.mte_csharp.finish_geometry_engine(geo);
                }
            }

            return new ModelGeometryMetrics(spaceMetrics, shadingMetrics);
        }
        finally
        {
            ixrarix.mte_csharp.close_project(dataStore);
            dataStore.Dispose();
        }
    }
}
