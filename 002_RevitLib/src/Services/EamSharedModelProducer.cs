/*
 * Builds a shared `Model` from the document's main energy analysis model: site location, one
 * building with its spaces, surfaces, openings and shading surfaces, program information, and
 * export settings as properties. `ExportModel` must set `_zAdjust` before any geometry is built,
 * because `GetPoint` adds it to every vertex. The work then runs top-down, from building to spaces
 * to surfaces to openings to polygons to points, with each level also recording the source
 * object's identifiers and measurements as properties. `ExportModelAsync` passes the same work to
 * a `RevitEventHandler`. `Dispose` releases that handler once.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Contracts.Revit;
using Contracts.Shared;

using RevitLib.EventHandlers;
using RevitLib.Helpers;

using AnalysisModel = Autodesk.Revit.DB.Analysis;
using Opening = Contracts.Shared.Opening;
using Surface = Contracts.Shared.Surface;

namespace RevitLib.Services;

public sealed class EamSharedModelProducer : ISharedModelProducer, IDisposable
{
	private readonly Autodesk.Revit.DB.Document _doc;

	private readonly RevitEventHandler<Contracts.Shared.Model> _exportModelHandler;

	/// <summary>
	/// Metres added to the Z of every exported point: the negated ground-plane level elevation. For
	/// example, a ground level at 3 m gives -3, so a point at 3 m exports at 0. It is 0 when the
	/// ground plane is not a `Level`.
	/// </summary>
	private double _zAdjust;

	/// <summary>
	/// Makes a second `Dispose` call a no-op instead of disposing the handler twice.
	/// </summary>
	private bool _disposed;

	public EamSharedModelProducer(Autodesk.Revit.DB.Document document)
	{
		_doc = document;
		_exportModelHandler = new RevitEventHandler<Contracts.Shared.Model>("ExportModel");
	}

	public void Dispose()
	{
		if (_disposed)
		{
			return;
		}

		_disposed = true;
		_exportModelHandler.Dispose();
	}

	public async Task<Contracts.Shared.Model> ExportModelAsync()
	{
		// The delegate ignores both handler arguments. `ExportModel`'s result, including null,
		// becomes the task result.
		return await _exportModelHandler.ExecuteAsync(
			(_, _) => ExportModel());
	}

	public Contracts.Shared.Model ExportModel()
	{
		AnalysisModel.EnergyAnalysisDetailModel eadm = AnalysisModel.EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(_doc);
		// Null is returned when the document has no main energy analysis model, so callers of both
		// export methods must handle a null model.
		if (eadm == null)
		{
			return null;
		}

		AnalysisModel.EnergyDataSettings settings = AnalysisModel.EnergyDataSettings.GetFromDocument(_doc);

		// Reassigned on every export, so a later export picks up a changed ground plane.
		_zAdjust = _doc.GetElement(settings.GroundPlane) is Level level
			? -level.Elevation.ToSI(UnitTypeId.Meters)
			: 0;

		// `ExportCategory` is cast so the property holds a `BuiltInCategory` value rather than the
		// raw id number.
		Contracts.Shared.Properties properties = new(
			("GbXmlId", GetGBXMLDocumentId()),
			("AnalysisType", settings.AnalysisType),
			("BuildingHVACSystem", settings.BuildingHVACSystem),
			("BuildingOperatingSchedule", settings.BuildingOperatingSchedule),
			("BuildingType", settings.BuildingType),
			("ExportCategory", (BuiltInCategory)settings.ExportCategory.Value),
			("ExportComplexity", settings.ExportComplexity),
			("ServiceType", settings.ServiceType),
			("IncludeShadingSurfaces", eadm.IncludeShadingSurfaces),
			("SimplifyCurtainSystems", eadm.SimplifyCurtainSystems),
			("Tier", eadm.Tier));

		return new Model(
			_doc.CreationGUID.ToString(),
			_doc.Title,
			GetSite(),
			GetBuildings(eadm),
			GetProgram(),
			properties);
	}

	private string GetGBXMLDocumentId()
	{
		return ExportUtils.GetGBXMLDocumentId(_doc).ToString();
	}

	private string GetExportId(Element element)
	{
		return ExportUtils.GetExportId(_doc, element.Id).ToString();
	}

	private static string GetApacheId(Element element)
	{
		// Formats the id value as uppercase hex padded to at least 8 digits, so id 255 gives
		// "000000FF". Spaces and shades use this as their exported id.
		return $"{element.Id.Value:X08}";
	}

	private Program GetProgram()
	{
		System.Version version = Assembly
			.GetExecutingAssembly()
			.GetName()
			.Version;

		string applicationName = "IXRARIX Sync (" + _doc.Application.VersionName + ")";
		// Falls back to "Unknown" when the assembly reports no version.
		string applicationVersion = version?.ToString() ?? "Unknown";

		return new Program(applicationName, applicationVersion, Contracts.Shared.Properties.Empty);
	}

	private Site GetSite()
	{
		SiteLocation siteLocation = _doc.SiteLocation;

		ProjectPosition projectPosition = _doc
			.ActiveProjectLocation
			.GetProjectPosition(XYZ.Zero);

		// A missing project position is treated as a true-north angle of 0.
		double trueNorthAngle = projectPosition?.Angle.ToSI(UnitTypeId.Degrees) ?? 0;

		Contracts.Shared.Properties properties = new(
			("PlaceName", siteLocation.PlaceName),
			("TimeZone", siteLocation.TimeZone),
			("WeatherStation", siteLocation.WeatherStationName));

		return new Site(
			siteLocation.Latitude.ToSI(UnitTypeId.Degrees),
			siteLocation.Longitude.ToSI(UnitTypeId.Degrees),
			siteLocation.Elevation.ToSI(UnitTypeId.Meters),
			trueNorthAngle < 0 ? trueNorthAngle + 360 : trueNorthAngle,
			properties);
	}

	private List<Building> GetBuildings(AnalysisModel.EnergyAnalysisDetailModel eadm)
	{
		List<Building> buildings = [GetBuilding(eadm)];

		return buildings;
	}

	private Building GetBuilding(AnalysisModel.EnergyAnalysisDetailModel eadm)
	{
		string buildingName;

		// Uses the HVAC load building type's name when `BuildingTypeId` resolves to one, otherwise
		// the document title.
		if (_doc.GetElement(eadm.BuildingTypeId) is AnalysisModel.HVACLoadBuildingType buildingType)
		{
			buildingName = buildingType.BuildingTypeName;
		}
		else
		{
			buildingName = _doc.Title;
		}

		return new Building(
			eadm.UniqueId,
			buildingName,
			GetSpaces(eadm.GetAnalyticalSpaces()),
			GetShades(eadm.GetAnalyticalShadingSurfaces()),
			Contracts.Shared.Properties.Empty);
	}

	private List<Space> GetSpaces(IList<AnalysisModel.EnergyAnalysisSpace> eamSpaces)
	{
		// Some spaces don't have surfaces, and need to be skipped.
		List<Space> spaces = new(eamSpaces.Count);

		foreach (AnalysisModel.EnergyAnalysisSpace eamSpace in eamSpaces)
		{
			if (eamSpace.GetAnalyticalSurfaces().Count == 0)
			{
				continue;
			}

			// `GetSpace` queries the space's analytical surfaces again, so each surface list is
			// fetched twice.
			Space space = GetSpace(eamSpace);
			spaces.Add(space);
		}

		return spaces;
	}

	private Space GetSpace(AnalysisModel.EnergyAnalysisSpace eamSpace)
	{
		Contracts.Shared.Properties properties = new(
			("Id", eamSpace.Id),
			("Name", eamSpace.Name),
			("GUID", eamSpace.UniqueId),
			("CAD", eamSpace.CADObjectUniqueId),
			("IFC", GetExportId(eamSpace)),
			("Number", eamSpace.Number),
			("Description", eamSpace.Description),
			("Area", eamSpace.Area.ToSI(UnitTypeId.SquareMeters)),
			("Volume", eamSpace.Volume.ToSI(UnitTypeId.CubicMeters)));

		// Every exported space is marked `SpaceType.Conditioned` regardless of the source space.
		return new Space(
			GetApacheId(eamSpace),
			eamSpace.ComposedName,
			SpaceType.Conditioned,
			GetSurfaces(eamSpace, eamSpace.GetAnalyticalSurfaces()),
			properties);
	}

	private List<Surface> GetSurfaces(AnalysisModel.EnergyAnalysisSpace eamSpace, IList<AnalysisModel.EnergyAnalysisSurface> eamSurfaces)
	{
		List<Surface> surfaces = new(eamSurfaces.Count);

		foreach (AnalysisModel.EnergyAnalysisSurface eamSurface in eamSurfaces)
		{
			Surface surface = GetSurface(eamSpace, eamSurface);
			surfaces.Add(surface);
		}

		return surfaces;
	}

	private Surface GetSurface(AnalysisModel.EnergyAnalysisSpace eamSpace, AnalysisModel.EnergyAnalysisSurface eamSurface)
	{
		AnalysisModel.EnergyAnalysisSpace space = eamSurface.GetAnalyticalSpace();
		AnalysisModel.EnergyAnalysisSpace adjacentSpace = eamSurface.GetAdjacentAnalyticalSpace();

		// A surface between two different spaces is exported once under each space, so the current
		// space's hex id is appended to keep the two guids distinct. For example, surface `U`
		// between spaces with ids 16 and 20 becomes "U-00000010" under the first space. A surface
		// whose primary and adjacent space ids match, including both being absent, gets no suffix.
		string guidSuffix = space?.Id != adjacentSpace?.Id && (eamSpace.Id == space?.Id || eamSpace.Id == adjacentSpace?.Id)
			? "-" + GetApacheId(eamSpace)
			: string.Empty;

		string guid = eamSurface.UniqueId + guidSuffix;

		(SurfaceType surfaceType, SurfaceType correctedSurfaceType, bool flipOpenings) = EamSurfaceAnalyzer.DetermineSurfaceType(eamSurface, eamSpace);

		Polygon polygon = GetPolygon(eamSurface.GetPolyloops(), flipOpenings);
		List<Opening> openings;

		// A hole surface takes the corrected surface type, and its own polygon is reused as a
		// single air opening whose id is the surface guid plus "-hole".
		if (eamSurface.Type == AnalysisModel.gbXMLSurfaceType.Hole)
		{
			surfaceType = correctedSurfaceType;

			Opening hole = new(guid + "-hole", eamSurface.Name + " Hole", OpeningType.Air, polygon, Contracts.Shared.Properties.Empty);
			openings = [hole];
		}
		else
		{
			// The same suffix is passed down so openings of a shared surface are also unique per
			// space.
			openings = GetOpenings(eamSurface.GetAnalyticalOpenings(), guidSuffix, flipOpenings);
		}

		AnalysisModel.EnergyAnalysisConstruction construction = eamSurface.GetConstruction();

		Contracts.Shared.Properties properties = new(
			("Id", eamSurface.Id),
			("Name", eamSurface.Name),
			("GUID", eamSurface.UniqueId),
			("CAD", eamSurface.CADObjectUniqueId),
			("IFC", GetExportId(eamSurface)),
			("Alias", eamSurface.SurfaceId),
			("Type", eamSurface.SurfaceType),
			("gbXML", eamSurface.Type),
			("Width", eamSurface.Width.ToSI(UnitTypeId.Meters)),
			("Height", eamSurface.Height.ToSI(UnitTypeId.Meters)),
			("Azimuth", eamSurface.Azimuth.ToSI(UnitTypeId.Degrees)),
			("Tilt", eamSurface.Tilt.ToSI(UnitTypeId.Degrees)),
			("Normal", eamSurface.Normal.Normalize()),
			("Corner", eamSurface.Corner.ToSI(UnitTypeId.Meters)),
			("PrimarySpace", TR(space)),
			("AdjacentSpace", TR(adjacentSpace)),
			("Construction", TR(construction)));

		return new Surface(
			guid,
			eamSurface.Name,
			surfaceType,
			polygon,
			openings,
			properties);
	}

	private List<Opening> GetOpenings(IList<AnalysisModel.EnergyAnalysisOpening> eamOpenings, string guidSuffix, bool flipOpenings)
	{
		List<Opening> openings = new(eamOpenings.Count);

		foreach (AnalysisModel.EnergyAnalysisOpening eamOpening in eamOpenings)
		{
			Opening opening = GetOpening(eamOpening, guidSuffix, flipOpenings);
			openings.Add(opening);
		}

		return openings;
	}

	private Opening GetOpening(AnalysisModel.EnergyAnalysisOpening eamOpening, string guidSuffix, bool flipOpening)
	{
		AnalysisModel.EnergyAnalysisSurface surface = eamOpening.GetAnalyticalSurface();
		AnalysisModel.EnergyAnalysisConstruction construction = eamOpening.GetConstruction();
		AnalysisModel.EnergyAnalysisWindowType windowType = eamOpening.GetWindowType();

		Contracts.Shared.Properties properties = new(
			("Id", eamOpening.Id),
			("Name", eamOpening.Name),
			("GUID", eamOpening.UniqueId),
			("CAD", eamOpening.CADObjectUniqueId),
			("IFC", GetExportId(eamOpening)),
			("Alias", eamOpening.OpeningId),
			("Type", eamOpening.OpeningType),
			("gbXML", eamOpening.Type),
			("Width", eamOpening.Width.ToSI(UnitTypeId.Meters)),
			("Height", eamOpening.Height.ToSI(UnitTypeId.Meters)),
			("Corner", eamOpening.Corner.ToSI(UnitTypeId.Meters)),
			("ParentSurface", TR(surface)),
			("Construction", TR(construction)),
			("WindowType", TR(windowType)));

		return new Opening(
			eamOpening.UniqueId + guidSuffix,
			eamOpening.Name,
			eamOpening.Type.ConvertType(),
			GetPolygon(eamOpening.GetPolyloops(), flipOpening),
			properties);
	}

	private Polygon GetPolygon(IList<AnalysisModel.Polyloop> polyloops, bool reverseWinding)
	{
		// The first polyloop is the outer boundary and every later one becomes an inner loop. A
		// surface, opening or shade with no loops stops the whole export with this exception.
		if (polyloops.Count == 0)
		{
			throw new IxrarixRevitException("Expected at least one polyloop to create a polygon.");
		}

		PolyLoop outerLoop = GetPolyLoop(polyloops[0], reverseWinding);
		List<PolyLoop> innerLoops = new(polyloops.Count - 1);

		for (int i = 1; i < polyloops.Count; i++)
		{
			innerLoops.Add(GetPolyLoop(polyloops[i], reverseWinding));
		}

		return new Polygon(outerLoop, innerLoops);
	}

	private PolyLoop GetPolyLoop(AnalysisModel.Polyloop polyloop, bool reverseWinding)
	{
		IList<XYZ> pts = polyloop.GetPoints();
		List<Vector3> points = new(pts.Count);

		foreach (XYZ point in pts)
		{
			points.Add(GetPoint(point));
		}

		if (reverseWinding && points.Count > 0)
		{
			// Reversing from index 1 keeps the starting vertex and flips the direction, so
			// [P0,P1,P2,P3] becomes [P0,P3,P2,P1]. The count check skips empty loops, where the
			// range would be invalid.
			points.Reverse(1, points.Count - 1);
		}

		return new PolyLoop(points);
	}

	private Vector3 GetPoint(XYZ point)
	{
		point = point.ToSI(UnitTypeId.Meters); // Every point is receiving a unit conversion. Ugly.
		// The Z offset is added after unit conversion because `_zAdjust` is already in metres.
		return new Vector3(point.X, point.Y, point.Z + _zAdjust);
	}

	private List<Shade> GetShades(IList<AnalysisModel.EnergyAnalysisSurface> eamShades)
	{
		List<Shade> shades = new(eamShades.Count);

		foreach (AnalysisModel.EnergyAnalysisSurface eamShade in eamShades)
		{
			Shade shade = GetShade(eamShade);
			shades.Add(shade);
		}

		return shades;
	}

	private Shade GetShade(AnalysisModel.EnergyAnalysisSurface eamShade)
	{
		AnalysisModel.EnergyAnalysisConstruction construction = eamShade.GetConstruction();

		Contracts.Shared.Properties properties = new(
			("Id", eamShade.Id),
			("Name", eamShade.Name),
			("GUID", eamShade.UniqueId),
			("CAD", eamShade.CADObjectUniqueId),
			("IFC", GetExportId(eamShade)),
			("Alias", eamShade.SurfaceId),
			("Type", eamShade.SurfaceType),
			("gbXML", eamShade.Type),
			("Width", eamShade.Width.ToSI(UnitTypeId.Meters)),
			("Height", eamShade.Height.ToSI(UnitTypeId.Meters)),
			("Azimuth", eamShade.Azimuth.ToSI(UnitTypeId.Degrees)),
			("Tilt", eamShade.Tilt.ToSI(UnitTypeId.Degrees)),
			("Normal", eamShade.Normal.Normalize()),
			("Corner", eamShade.Corner.ToSI(UnitTypeId.Meters)),
			("Construction", TR(construction)));

		return new Shade(
			GetApacheId(eamShade),
			eamShade.Name,
			ShadeType.Local,
			[GetPolygon(eamShade.GetPolyloops(), false)],
			properties);
	}

	/// <summary>
	/// For an `EnergyAnalysisSpace` argument, C# picks this overload over the `Element` one because
	/// it is more specific. The result reads "Number Name [Id]", or "None" for a missing space.
	/// </summary>
	private static string TR(AnalysisModel.EnergyAnalysisSpace space)
	{
		if (space is null)
		{
			return "None";
		}
		return $"{space.Number} {space.Name} [{space.Id}]";
	}

	/// <summary>
	/// Used for surfaces, constructions and window types. It gives "Name [Id]", or "None" when the
	/// object is missing.
	/// </summary>
	private static string TR(Element element)
	{
		if (element is null)
		{
			return "None";
		}
		return $"{element.Name} [{element.Id}]";
	}
}
