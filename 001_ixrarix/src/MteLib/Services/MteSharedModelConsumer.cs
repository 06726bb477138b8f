/*
 * Converts a shared Model into an MTE project held in memory, then exports it as a CDM file or
 * saves it as a database. ImportModel walks the model depth first on one ModelBuilder, using
 * nested begin/build pairs for each model, building, space and shade. It also maps each shared
 * enum onto its MTE counterpart. The resulting DataStore and builder are kept in fields, and
 * ExportCommonDataModel and SaveProjectDatabase use them only when the last build is valid. The
 * async methods run the same calls on the thread pool.
 */
using System.IO;
using System.Threading.Tasks;
using Contracts.MTE;
using Contracts.Shared;
using ixrarix.mte;
using ClrProxy = ixrarix.mte.spatial.proxies;

namespace MteLib.Services;

public sealed class MteSharedModelConsumer : ISharedModelConsumer, System.IDisposable
{
  /// <summary>
  /// ImportModel sets these fields and every later call shares them. The async wrappers use them
  /// without locking, so an export or save should await a finished import.
  /// </summary>
  private ixrarix.mte.project.DataStore? _store;
  private ixrarix.mte.spatial.ModelBuilder? _mbapi;
  private bool _disposed = false;

  /// <summary>
  /// This throws InvalidOperationException when MteConfig.Init has not run.
  /// </summary>
  public MteSharedModelConsumer()
  {
    MteConfig.CheckInitialised();
  }


  public void Dispose()
  {
    // The flag makes a second Dispose a no-op; ImportModel clears it again so the instance can be
    // reused.
    if (_disposed)
      return;
    _disposed = true;

    _mbapi?.Dispose();
    if (_store != null)
    {
      ixrarix.mte_csharp.close_project(_store);
      _store.Dispose();
    }

    System.GC.SuppressFinalize(this);
  }

  public async Task<bool> ImportModelAsync(Model model)
  {
    return await Task.Run(() => ImportModel(model));
  }


  public async Task<bool> ExportCommonDataModelAsync(string cdmPath)
  {
    return await Task.Run(() => ExportCommonDataModel(cdmPath));
  }


  public async Task<bool> SaveProjectDatabaseAsync(string mteFile)
  {
    return await Task.Run(() => SaveProjectDatabase(mteFile));
  }


  public bool ImportModel(Model model)
  {
    // A second import releases the previous project first, then clears the disposed flag so the
    // object stays usable.
    if (_store != null)
    {
      Dispose();
      _disposed = false;
    }
    _store = ixrarix.mte_csharp.create_project();
    if (_store == null)
      return false;

    _mbapi = new ixrarix.mte.spatial.ModelBuilder(_store);
    {
      // The inner braces only group statements. Each using var lives until the enclosing block
      // ends, so the settings, location and model proxies are disposed after is_valid has run.
      using var siteSettings = new ClrProxy.Settings();
      {
        siteSettings.creation = ixrarix.mte.geometry.Creation.Permissive;
        siteSettings.glue_mode = ixrarix.mte.geometry.GlueMode.Skip;
        siteSettings.set_carbon_emission_region = true;
        siteSettings.separation_distance = 0.01;
        siteSettings.transition_angle = 70.0;
        // Settings and location are given to the builder before begin_model is called.
        _mbapi.set_settings(siteSettings);
      }

      using var location = new ClrProxy.Location();
      {
        location.latitude = model.Site.Latitude;
        location.longitude = model.Site.Longitude;
        location.elevation = model.Site.Elevation;
        _mbapi.set_location(location);
      }

      using var mte_model = new ClrProxy.Model();
      {
        mte_model.name = model.Name;
        mte_model.guid = model.Guid;
        mte_model.site_rotation = model.Site.TrueNorth;
        mte_model.product_name = model.Generator.Name;
        mte_model.product_version = model.Generator.Version;
        _mbapi.begin_model(mte_model);

        AddBuildings(model.Buildings);

        _mbapi.build_model();
      }

      // An unsupported enum value makes the helpers throw MteException, so this method ends
      // without a result and the async wrapper faults instead of returning false.
      return _mbapi.is_valid();
    }
  }


  public bool ExportCommonDataModel(string cdmPath)
  {
    if (_store == null || _mbapi == null || !_mbapi.is_valid())
      return false;

    // The extension test ignores case: out/proj.CDM passes, while out/proj.txt returns false and
    // nothing is exported.
    if (Path.GetExtension(cdmPath)?.ToLower() != ".cdm")
      return false;

    using var sim_options = _store.get_sim_options();
    {
      // For out/proj.cdm, the project name becomes proj and the output folder becomes out.
      sim_options.project_filename = Path.GetFileNameWithoutExtension(cdmPath) ?? string.Empty;
      sim_options.output_folder_path = Path.GetDirectoryName(cdmPath) ?? string.Empty;
      sim_options.use_import_ids = true;   // write the db GUIDs into the CDM
      _store.set_sim_options(sim_options);

      bool includeShading = false;   // includes the shading geometry within the project

      return ixrarix.mte_csharp.export_cdm(_store, _mbapi.get_model_id(), string.Empty, includeShading);
    }
  }


  public bool SaveProjectDatabase(string mteFile)
  {
    if (_store == null || _mbapi == null || !_mbapi.is_valid())
      return false;

    // Only a .db path, in any letter case, is accepted, and the result of the native save_as is
    // returned.
    if (Path.GetExtension(mteFile)?.ToLower() != ".db")
      return false;

    return _store.save_as(mteFile);
  }


  private void AddBuildings(IList<Building> buildings)
  {
    foreach (var building in buildings)
    {
      AddBuilding(building);
    }
  }


  private void AddBuilding(Building building)
  {
    if (_mbapi == null) return;

    using var mte_building = new ClrProxy.Building();
    {
      mte_building.name = building.Name;
      mte_building.guid = building.Guid;
      _mbapi.begin_building(mte_building);

      // Spaces and shades are added between begin_building and build_building, so they belong to
      // this building.
      AddSpaces(building.Spaces);
      AddShades(building.Shades);

      _mbapi.build_building();
    }
  }


  private void AddSpaces(IList<Space> spaces)
  {
    if (_mbapi == null) return;

    foreach (var space in spaces)
    {
      AddSpace(space);
    }
  }


  private void AddSpace(Space space)
  {
    if (_mbapi == null) return;

    using var mte_space = new ClrProxy.Space();
    {
      mte_space.name = space.Name;
      mte_space.guid = space.Guid;
      // Conditioned maps to Standard, Unconditioned to Void and Neutral to Adiabatic; any other
      // value throws before begin_space is called.
      mte_space.type = space.Type switch
      {
        SpaceType.Conditioned => ClrProxy.SpaceType.Standard,
        SpaceType.Unconditioned => ClrProxy.SpaceType.Void,
        SpaceType.Neutral => ClrProxy.SpaceType.Adiabatic,
        _ => throw new MteException($"Unsupported space type: {space.Type}")
      };
      _mbapi.begin_space(mte_space);

      AddSurfaces(space.Surfaces);

      _mbapi.build_space();
    }
  }


  private void AddSurfaces(IList<Surface> surfaces)
  {
    if (_mbapi == null) return;

    foreach (var surface in surfaces)
    {
      AddSurface(surface);
    }
  }


  private void AddSurface(Surface surface)
  {
    if (_mbapi == null) return;

    using var mte_surface = new ClrProxy.Surface();
    {
      mte_surface.guid = surface.Guid;
      mte_surface.type = surface.Type switch
      {
        SurfaceType.Wall => ixrarix.mte.spatial.SurfaceType.Wall,
        SurfaceType.Floor => ixrarix.mte.spatial.SurfaceType.Floor,
        SurfaceType.Ceiling => ixrarix.mte.spatial.SurfaceType.Ceiling,
        SurfaceType.Unknown => ixrarix.mte.spatial.SurfaceType.Unknown,
        _ => throw new MteException($"Unsupported surface type: {surface.Type}")
      };

      // The surface outline is added first, its holes are cut right after, and its openings are
      // added last, all before the next surface.
      using var poly_loop = GetLoop(surface.Geometry.Outline);

      _mbapi.add_surface(mte_surface, poly_loop);

      CutHoles(surface.Geometry.Holes);
      AddOpenings(surface.Openings);
    }
  }


  private void AddOpenings(IList<Opening> openings)
  {
    if (_mbapi == null) return;

    foreach (var opening in openings)
    {
      AddOpening(opening);
    }
  }


  private void AddOpening(Opening opening)
  {
    if (_mbapi == null) return;

    using var mte_opening = new ClrProxy.Opening();
    {
      mte_opening.guid = opening.Guid;
      // Air openings become MTE holes; Window, Door and Unknown keep their names.
      mte_opening.type = opening.Type switch
      {
        OpeningType.Window => ixrarix.mte.spatial.OpeningType.Window,
        OpeningType.Door => ixrarix.mte.spatial.OpeningType.Door,
        OpeningType.Air => ixrarix.mte.spatial.OpeningType.Hole,
        OpeningType.Unknown => ixrarix.mte.spatial.OpeningType.Unknown,
        _ => throw new MteException($"Unsupported opening type: {opening.Type}")
      };

      using var poly_loop = GetLoop(opening.Geometry.Outline);

      _mbapi.add_opening(mte_opening, poly_loop);
    }
  }


  private void AddShades(IList<Shade> shades)
  {
    if (_mbapi == null) return;

    foreach (var shade in shades)
    {
      AddShade(shade);
    }
  }


  private void AddShade(Shade shade)
  {
    if (_mbapi == null) return;

    using var mte_space = new ClrProxy.Shade();
    {
      mte_space.name = shade.Name;
      mte_space.guid = shade.Guid;
      mte_space.type = shade.Type switch
      {
        ShadeType.Local => ClrProxy.ShadeType.Local,
        ShadeType.Topographical => ClrProxy.ShadeType.Topographical,
        _ => throw new MteException($"Unsupported shade type: {shade.Type}")
      };

      // A single polygon makes a flat shade from its outline and holes. Zero or several polygons
      // take the 3D path, where each polygon is added and then has its own holes cut.
      if (shade.Geometry.Count == 1)
      {
        // Shade specified as a single polygon
        Polygon polygon = shade.Geometry[0];
        using var poly_loop = GetLoop(polygon.Outline);

        _mbapi.begin_shade(mte_space, poly_loop);

        CutHoles(polygon.Holes);

        _mbapi.build_shade();
      }
      else
      {
        // Shade specified as a multiple polygons
        _mbapi.begin_shade3d(mte_space);

        foreach (var polygon in shade.Geometry)
        {
          using var poly_loop = GetLoop(polygon.Outline);

          _mbapi.add_polygon(poly_loop);
          CutHoles(polygon.Holes);
        }

        _mbapi.build_shade3d();
      }
    }
  }


  private void CutHoles(IList<PolyLoop> holes)
  {
    if (_mbapi == null) return;

    foreach (PolyLoop hole in holes)
    {
      // Each hole is converted to its own Points, which is disposed after cut_hole returns.
      using var poly_loop = GetLoop(hole);

      _mbapi.cut_hole(poly_loop);
    }
  }


  // -- from shared_model_interface: Converts the shared model PolyLoop instance to a MTE C# Points instance.
  // Should not be converted into a std::vector, as the Polygon etc methods use std::span, which would make a copy!

  private static ixrarix.std.Points GetLoop(PolyLoop loop)
  {
    // Create and use a MTE Points vector...
    var points = new ixrarix.std.Points();
    // Each shared point becomes a Vec3, in order; the caller owns the returned Points and disposes
    // it with using.
    foreach (var point in loop.Points)
    {
      points.Add(new ixrarix.mte.math.Vec3(point.X, point.Y, point.Z));
    }
    return points;
  }
}
