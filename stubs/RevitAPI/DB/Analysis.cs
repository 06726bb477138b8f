// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB.Analysis): the energy analytical model and
// its settings. Not Revit: written from this project's callers only.
namespace Autodesk.Revit.DB.Analysis;

/// <summary>
/// Revit's AnalysisMode also offers modes based on conceptual masses; here building elements are
/// the only mode.
/// </summary>
public enum AnalysisMode { BuildingElement }

public enum gbXMLExportComplexity { EnergyModelGeometrySimplified }

public enum EnergyModelType { Architectural }

/// <summary>
/// Revit's tiers include stages before Final; here Final is the only value, so every model reports
/// it.
/// </summary>
public enum EnergyAnalysisDetailModelTier { Final }

public enum gbXMLSurfaceType
{
    ExteriorWall, InteriorWall, UndergroundWall, Roof, Ceiling, UndergroundCeiling,
    InteriorFloor, SlabOnGrade, UndergroundSlab, RaisedFloor, Shade, Air, ShadeFin, Hole,
}

public enum gbXMLOpeningType { FixedWindow, OperableWindow, FixedSkylight, OperableSkylight, SlidingDoor, NonSlidingDoor, Air }

/// <summary>
/// Empty here, so every surface's SurfaceType and every opening's OpeningType is the zero value,
/// which names no member; Revit's enums name the kinds of surface and opening.
/// </summary>
public enum EnergyAnalysisSurfaceType { }

public enum EnergyAnalysisOpeningType { }

/// <summary>
/// GetFromDocument adds a settings element the first time it is asked, taking the next element id,
/// where Revit returns the one every project already holds.
/// </summary>
public class EnergyDataSettings : Element
{
    private EnergyDataSettings() { }

    public AnalysisMode AnalysisType { get; set; }
    public bool IncludeThermalProperties { get; set; }
    public gbXMLExportComplexity ExportComplexity { get; set; }
    public double SliverSpaceTolerance { get; set; }
    public bool EnergyModel { get; set; }
    public ElementId ExportCategory { get; set; } = ElementId.InvalidElementId;
    public ElementId GroundPlane { get; internal set; } = ElementId.InvalidElementId;
    public ElementId BuildingTypeId { get; internal set; } = ElementId.InvalidElementId;
    public string BuildingHVACSystem { get; internal set; } = "";
    public string BuildingOperatingSchedule { get; internal set; } = "";
    public string BuildingType { get; internal set; } = "";
    public string ServiceType { get; internal set; } = "";
    public string BuildingConstructionClass { get; internal set; } = "";
    public string BuildingEnvelopeDeterminationMethod { get; internal set; } = "";
    public double AnalyticalGridCellSize { get; internal set; }
    public double CoreOffset { get; internal set; }
    public bool DividePerimeter { get; internal set; }
    public bool ExportDefaults { get; internal set; }
    public bool IsExportMullionsEnabled { get; internal set; }
    public bool IsExportShadingSurfacesEnabled { get; internal set; }
    public bool IsExportSimplifiedCurtainSystemsEnabled { get; internal set; }
    public bool IsGlazingShaded { get; internal set; }
    public double OutsideAirChangesRatePerHour { get; internal set; }
    public double OutsideAirPerArea { get; internal set; }
    public double OutsideAirPerPerson { get; internal set; }
    public double PercentageGlazing { get; internal set; }
    public double PercentageSkylights { get; internal set; }
    public double ShadeDepth { get; internal set; }
    public double SillHeight { get; internal set; }
    public double SkylightWidth { get; internal set; }

    // One settings element per document.
    public static EnergyDataSettings GetFromDocument(Document document) =>
        document.Elements.OfType<EnergyDataSettings>().FirstOrDefault() ?? document.Add(new EnergyDataSettings());
}

public class EnergyAnalysisDetailModelOptions
{
    public EnergyAnalysisDetailModelTier Tier { get; set; }
    public EnergyModelType EnergyModelType { get; set; }
    public bool ExportMullions { get; set; }
    public bool IncludeShadingSurfaces { get; set; }
    public bool SimplifyCurtainSystems { get; set; }
}

public class EnergyAnalysisDetailModel : Element
{
    private EnergyAnalysisDetailModel(EnergyAnalysisDetailModelOptions options)
    {
        Tier = options.Tier;
        IncludeShadingSurfaces = options.IncludeShadingSurfaces;
        SimplifyCurtainSystems = options.SimplifyCurtainSystems;
    }

    internal List<EnergyAnalysisSpace> Spaces { get; } = new();
    internal List<EnergyAnalysisSurface> ShadingSurfaces { get; } = new();

    public EnergyAnalysisDetailModelTier Tier { get; }
    public bool IncludeShadingSurfaces { get; }
    public bool SimplifyCurtainSystems { get; }
    public ElementId BuildingTypeId { get; internal set; } = ElementId.InvalidElementId;

    // The new model replaces the document's main model and keeps the options it was made with.
    public static EnergyAnalysisDetailModel Create(Document document, EnergyAnalysisDetailModelOptions options)
    {
        document.Delete(document.Elements
            .Where(e => e is EnergyAnalysisDetailModel or EnergyAnalysisSpace or EnergyAnalysisSurface or EnergyAnalysisOpening)
            .Select(e => e.Id).ToList());
        var model = document.Add(new EnergyAnalysisDetailModel(options));
        EnergyModelBuilder.Build(document, model);
        return model;
    }

    public static EnergyAnalysisDetailModel? GetMainEnergyAnalysisDetailModel(Document document) =>
        document.Elements.OfType<EnergyAnalysisDetailModel>().LastOrDefault();

    public IList<EnergyAnalysisSpace> GetAnalyticalSpaces() => Spaces.ToList();
    public IList<EnergyAnalysisSurface> GetAnalyticalShadingSurfaces() => ShadingSurfaces.ToList();
    public IList<EnergyAnalysisSurface> GetAnalyticalSurfaces() => Spaces.SelectMany(s => s.Surfaces).Distinct().ToList();
    public IList<EnergyAnalysisOpening> GetAnalyticalOpenings() => GetAnalyticalSurfaces().SelectMany(s => s.Openings).ToList();
}

public class EnergyAnalysisSpace : Element
{
    internal EnergyAnalysisSpace() => CategoryKind = BuiltInCategory.OST_AnalyticalSpaces;

    internal List<EnergyAnalysisSurface> Surfaces { get; } = new();

    public string CADObjectUniqueId { get; internal set; } = "";
    public double Area { get; internal set; }
    public double Volume { get; internal set; }
    public string Number { get; internal set; } = "";
    public string Description { get; internal set; } = "";
    public string ComposedName { get; internal set; } = "";
    public string SpaceName { get; internal set; } = "";

    public IList<EnergyAnalysisSurface> GetAnalyticalSurfaces() => Surfaces.ToList();
}

public class EnergyAnalysisSurface : Element
{
    internal EnergyAnalysisSurface() => CategoryKind = BuiltInCategory.OST_AnalyticalSpaceBoundary;

    internal EnergyAnalysisSpace? Space { get; set; }
    internal EnergyAnalysisSpace? AdjacentSpace { get; set; }
    internal EnergyAnalysisConstruction? Construction { get; set; }
    internal List<Polyloop> Polyloops { get; } = new();
    internal List<EnergyAnalysisOpening> Openings { get; } = new();

    public string CADObjectUniqueId { get; internal set; } = "";
    public string CADLinkUniqueId { get; internal set; } = "";
    public string SurfaceId { get; internal set; } = "";
    public string SurfaceName { get; internal set; } = "";
    public EnergyAnalysisSurfaceType SurfaceType { get; internal set; }
    public gbXMLSurfaceType Type { get; internal set; }
    public double Width { get; internal set; }
    public double Height { get; internal set; }
    public double Azimuth { get; internal set; }
    public double Tilt { get; internal set; }
    public XYZ Normal { get; internal set; } = XYZ.BasisZ;
    public XYZ Corner { get; internal set; } = XYZ.Zero;

    public EnergyAnalysisSpace? GetAnalyticalSpace() => Space;
    public EnergyAnalysisSpace? GetAdjacentAnalyticalSpace() => AdjacentSpace;
    public EnergyAnalysisConstruction? GetConstruction() => Construction;
    public IList<Polyloop> GetPolyloops() => Polyloops.ToList();
    public IList<EnergyAnalysisOpening> GetAnalyticalOpenings() => Openings.ToList();
}

public class EnergyAnalysisOpening : Element
{
    internal EnergyAnalysisOpening(EnergyAnalysisSurface surface) => Surface = surface;

    internal EnergyAnalysisSurface Surface { get; }
    internal EnergyAnalysisConstruction? Construction { get; set; }
    internal EnergyAnalysisWindowType? WindowType { get; set; }
    internal List<Polyloop> Polyloops { get; } = new();

    public string CADObjectUniqueId { get; internal set; } = "";
    public string CADLinkUniqueId { get; internal set; } = "";
    public string OpeningId { get; internal set; } = "";
    public string OpeningName { get; internal set; } = "";
    public EnergyAnalysisOpeningType OpeningType { get; internal set; }
    public gbXMLOpeningType Type { get; internal set; }
    public double Width { get; internal set; }
    public double Height { get; internal set; }
    public XYZ Corner { get; internal set; } = XYZ.Zero;

    public EnergyAnalysisSurface GetAnalyticalSurface() => Surface;
    public EnergyAnalysisWindowType? GetWindowType() => WindowType;
    public EnergyAnalysisConstruction? GetConstruction() => Construction;
    public IList<Polyloop> GetPolyloops() => Polyloops.ToList();
}

public class EnergyAnalysisConstruction : Element
{
    internal List<ElementId> MaterialIds { get; } = new();

    public string ConstructionName { get; internal set; } = "";
    public string Description { get; internal set; } = "";
    public double HeatTransferCoefficient { get; internal set; }
    public double ThermalResistance { get; internal set; }
    public double ThermalMass { get; internal set; }

    public IList<ElementId> GetMaterialIds() => MaterialIds.ToList();
}

public class EnergyAnalysisWindowType : Element
{
    internal Dictionary<double, double> SolarHeatGainCoefficients { get; } = new();

    public string WindowTypeName { get; internal set; } = "";
    public string Description { get; internal set; } = "";
    public double HeatTransferCoefficient { get; internal set; }
    public double SolarHeatGainCoefficient { get; internal set; }
    public double Transmittance { get; internal set; }

    public IDictionary<double, double> GetSolarHeatGainCoefficientsForSolarIndicientAngles() => SolarHeatGainCoefficients;
}

public class EnergyAnalysisMaterial : Element
{
    public string MaterialName { get; internal set; } = "";
    public string Description { get; internal set; } = "";
    public double SpecificHeatCapacity { get; internal set; }
    public double Density { get; internal set; }
    public double ThermalConductivity { get; internal set; }
    public double ThermalResistance { get; internal set; }
    public double Thickness { get; internal set; }
}

public class HVACLoadBuildingType : Element
{
    public string BuildingTypeName { get; internal set; } = "";
}

// A planar loop of points; its area, direction and centroid come from the points.
public class Polyloop(IList<XYZ> points)
{
    public XYZ Direction => NewellVector().Normalize();

    public XYZ Centroid
    {
        get
        {
            XYZ n = Direction, sum = XYZ.Zero;
            double total = 0;
            for (int i = 1; i + 1 < points.Count; i++)
            {
                double a = (points[i] - points[0]).CrossProduct(points[i + 1] - points[0]).DotProduct(n) / 2;
                sum += (points[0] + points[i] + points[i + 1]) * (a / 3);
                total += a;
            }
            return total == 0 ? points.Aggregate(XYZ.Zero, (s, p) => s + p) / Math.Max(1, points.Count) : sum / total;
        }
    }

    public IList<XYZ> GetPoints() => points.ToList();

    public double ComputeArea() => NewellVector().GetLength() / 2;

    private XYZ NewellVector() =>
        Enumerable.Range(0, points.Count).Aggregate(XYZ.Zero, (n, i) => n + points[i].CrossProduct(points[(i + 1) % points.Count]));
}
