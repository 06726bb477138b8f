// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): levels, views, schedules, host objects
// and the project's site. Not Revit: written from this project's callers only.
namespace Autodesk.Revit.DB;

public class Level : Element
{
    internal Level(double elevation)
    {
        Elevation = elevation;
        AddParameter(BuiltInParameter.LEVEL_IS_BUILDING_STORY, StorageType.Integer, 1);
        AddParameter(BuiltInParameter.LEVEL_ROOM_COMPUTATION_HEIGHT, StorageType.Double, 0.0);
    }

    public double Elevation { get; }

    public override string Name
    {
        get => base.Name;
        set { CheckUniqueName<Level>(value); base.Name = value; }
    }

    public static Level Create(Document document, double elevation)
    {
        var level = document.Add(new Level(elevation));
        level.Name = document.UniqueName<Level>("Level");
        return level;
    }

    // The stand-in does not model datum extents.
    public void Maximize3DExtents() { }
}

public class View : Element
{
    private HashSet<ElementId> _hiddenCategories = new();
    private Dictionary<ElementId, OverrideGraphicSettings> _overrides = new();

    internal View(ViewType viewType) => ViewType = viewType;

    public ViewType ViewType { get; }
    public bool IsTemplate { get; private set; }
    public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;
    public Level? GenLevel { get; private protected set; }
    public DisplayStyle DisplayStyle { get; set; }
    public bool AreModelCategoriesHidden { get; set; }
    public bool AreAnnotationCategoriesHidden { get; set; }
    public bool AreAnalyticalModelCategoriesHidden { get; set; }

    public override string Name
    {
        get => base.Name;
        set { CheckUniqueName<View>(value); base.Name = value; }
    }

    public bool CanCategoryBeHidden(ElementId categoryId) => Document.Settings.Categories.Any(c => c.Id == categoryId);

    /// <summary>
    /// No check is made here, unlike Revit, which throws an ArgumentException when the category
    /// cannot be hidden in the view; this stub records any id.
    /// </summary>
    public void SetCategoryHidden(ElementId categoryId, bool hide)
    {
        if (hide) _hiddenCategories.Add(categoryId);
        else _hiddenCategories.Remove(categoryId);
    }

    public void SetCategoryOverrides(ElementId categoryId, OverrideGraphicSettings overrideGraphicSettings) =>
        _overrides[categoryId] = overrideGraphicSettings;

    public View CreateViewTemplate()
    {
        View template = NewOfSameKind();
        template.IsTemplate = true;
        template.GenLevel = GenLevel;
        template.DisplayStyle = DisplayStyle;
        template.AreModelCategoriesHidden = AreModelCategoriesHidden;
        template.AreAnnotationCategoriesHidden = AreAnnotationCategoriesHidden;
        template.AreAnalyticalModelCategoriesHidden = AreAnalyticalModelCategoriesHidden;
        template._hiddenCategories = new HashSet<ElementId>(_hiddenCategories);
        template._overrides = new Dictionary<ElementId, OverrideGraphicSettings>(_overrides);
        return Register(Document, template, Name + " Template");
    }

    internal virtual View NewOfSameKind() => new(ViewType);

    internal static T Register<T>(Document document, T view, string name) where T : View
    {
        document.Add(view);
        view.AddParameter(BuiltInParameter.VIEW_PHASE, StorageType.ElementId, document.Phases.LastOrDefault()?.Id ?? ElementId.InvalidElementId);
        view.Name = document.UniqueName<View>(name);
        return view;
    }

    internal static ViewFamilyType FamilyType(Document document, ElementId viewFamilyTypeId, ViewFamily family) =>
        document.GetElement(viewFamilyTypeId) is ViewFamilyType { ViewFamily: var f } type && f == family
            ? type
            : throw new Exceptions.ArgumentException($"The id does not name a {family} view family type.");
}

public class View3D : View
{
    internal View3D() : base(ViewType.ThreeD) { }

    public bool IsSectionBoxActive { get; internal set; }

    public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
    {
        FamilyType(document, viewFamilyTypeId, ViewFamily.ThreeDimensional);
        return Register(document, new View3D(), "{3D}");
    }

    internal override View NewOfSameKind() => new View3D();
}

public class ViewPlan : View
{
    internal ViewPlan(Level level) : base(ViewType.FloorPlan) => GenLevel = level;

    public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
    {
        FamilyType(document, viewFamilyTypeId, ViewFamily.FloorPlan);
        if (document.GetElement(levelId) is not Level level)
            throw new Exceptions.ArgumentException("The id does not name a level.");
        return Register(document, new ViewPlan(level), level.Name);
    }

    internal override View NewOfSameKind() => new ViewPlan(GenLevel!);
}

public class ViewSchedule : View
{
    private ViewSchedule(ElementId categoryId) : base(ViewType.Schedule) => Definition = new ScheduleDefinition(categoryId, this);

    public ScheduleDefinition Definition { get; }

    public static ViewSchedule CreateSchedule(Document document, ElementId categoryId) =>
        Register(document, new ViewSchedule(categoryId), "Schedule");

    internal override View NewOfSameKind() => new ViewSchedule(Definition.CategoryId);
}

public class ViewFamilyType : ElementType
{
    // Stand-in only.
    internal ViewFamilyType(ViewFamily viewFamily) => ViewFamily = viewFamily;

    public ViewFamily ViewFamily { get; }
}

public class ScheduleDefinition
{
    private readonly List<ScheduleField> _fields = new();
    private readonly ViewSchedule _schedule;

    internal ScheduleDefinition(ElementId categoryId, ViewSchedule schedule)
    {
        CategoryId = categoryId;
        _schedule = schedule;
    }

    public ElementId CategoryId { get; }

    public IList<ScheduleFieldId> GetFieldOrder() => _fields.Select(f => f.FieldId).ToList();

    public void RemoveField(ScheduleFieldId fieldId) => _fields.RemoveAll(f => f.FieldId == fieldId);

    // The values the category's elements show: the stand-in names them by their numeric, true/false
    // and text properties.
    public IList<SchedulableField> GetSchedulableFields() =>
        _schedule.Document.Elements.Where(e => e.Category?.Id == CategoryId)
            .SelectMany(e => e.GetType().GetProperties())
            .Where(p => p.PropertyType.IsPrimitive || p.PropertyType == typeof(string))
            .Select(p => p.Name).Distinct().Select(name => new SchedulableField(name)).ToList();

    public ScheduleField AddField(SchedulableField schedulableField)
    {
        var field = new ScheduleField(new ScheduleFieldId(), schedulableField);
        _fields.Add(field);
        return field;
    }
}

public class SchedulableField
{
    private readonly string _name;

    internal SchedulableField(string name) => _name = name;

    /// <summary>
    /// The document argument is ignored; the name is the one the field was made with.
    /// </summary>
    public string GetName(Document document) => _name;
}

public class ScheduleField
{
    internal ScheduleField(ScheduleFieldId fieldId, SchedulableField schedulableField)
    {
        FieldId = fieldId;
        SchedulableField = schedulableField;
    }

    internal ScheduleFieldId FieldId { get; }
    internal SchedulableField SchedulableField { get; }
}

public class ScheduleFieldId
{
    internal ScheduleFieldId() { }
}

public class OverrideGraphicSettings
{
    internal int SurfaceTransparency { get; private set; }
    internal bool SurfaceForegroundPatternVisible { get; private set; } = true;
    internal bool CutForegroundPatternVisible { get; private set; } = true;

    /// <summary>
    /// Any value is kept in this stub, unlike Revit, which throws an ArgumentOutOfRangeException
    /// for a transparency outside 0 to 100.
    /// </summary>
    public OverrideGraphicSettings SetSurfaceTransparency(int transparency)
    {
        SurfaceTransparency = transparency;
        return this;
    }

    public OverrideGraphicSettings SetSurfaceForegroundPatternVisible(bool visible)
    {
        SurfaceForegroundPatternVisible = visible;
        return this;
    }

    public OverrideGraphicSettings SetCutForegroundPatternVisible(bool visible)
    {
        CutForegroundPatternVisible = visible;
        return this;
    }
}

public class HostObject : Element;

public class Wall : HostObject
{
    // Stand-in only, with its width, location curve and bounding box.
    internal Wall() => CategoryKind = BuiltInCategory.OST_Walls;

    public double Width { get; internal set; }
    public XYZ Orientation { get; internal set; } = XYZ.Zero;
}

public class Floor : HostObject
{
    internal Floor() => CategoryKind = BuiltInCategory.OST_Floors;
}

public class Ceiling : HostObject
{
    internal Ceiling() => CategoryKind = BuiltInCategory.OST_Ceilings;

    public ElementId SketchId { get; internal set; } = ElementId.InvalidElementId;
}

public class RoofBase : HostObject
{
    internal RoofBase() => CategoryKind = BuiltInCategory.OST_Roofs;
}

public class FloorType : ElementType
{
    internal CompoundStructure? Structure { get; set; }

    public CompoundStructure? GetCompoundStructure() => Structure;
}

public class CeilingType : ElementType
{
    internal CompoundStructure? Structure { get; set; }

    public CompoundStructure? GetCompoundStructure() => Structure;
}

public class CompoundStructure(IList<double> layerWidths)
{
    public bool IsEmpty => layerWidths.Count == 0;

    public double GetWidth() => layerWidths.Sum();
}

public class Family : Element;

public class FamilySymbol : ElementType;

public class Sketch : Element
{
    internal Sketch(CurveArrArray profile) => Profile = profile;

    public CurveArrArray Profile { get; }
}

public class SketchPlane : Element
{
    private SketchPlane(Plane plane) => Plane = plane;

    internal Plane Plane { get; }

    public static SketchPlane Create(Document document, Plane plane) => document.Add(new SketchPlane(plane));
}

public class CurveElement : Element
{
    internal CurveElement(Curve curve) => GeometryCurve = curve;

    public Curve GeometryCurve { get; }
}

public class ModelCurve : CurveElement
{
    internal ModelCurve(Curve curve) : base(curve) { }
}

public class ModelCurveArray(IList<ModelCurve> curves) : IEnumerable<ModelCurve>
{
    public IEnumerator<ModelCurve> GetEnumerator() => curves.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class SiteLocation : Element
{
    internal SiteLocation() { }

    public double Latitude { get; internal set; }
    public double Longitude { get; internal set; }
    public double Elevation { get; internal set; }
    public double TimeZone { get; internal set; }
    public string PlaceName { get; internal set; } = "";
    public string WeatherStationName { get; internal set; } = "";
}

public class ProjectLocation : Element
{
    internal ProjectLocation() { }

    internal ProjectPosition? Position { get; set; } = new(0);

    // One position for the whole project: the stand-in does not move the shared origin.
    public ProjectPosition? GetProjectPosition(XYZ point) => Position;
}

public class ProjectPosition
{
    internal ProjectPosition(double angle) => Angle = angle;

    public double Angle { get; }
}

public class AreaVolumeSettings : Element
{
    private AreaVolumeSettings() { }

    public bool ComputeVolumes { get; set; }

    public static AreaVolumeSettings GetAreaVolumeSettings(Document document) =>
        document.Elements.OfType<AreaVolumeSettings>().FirstOrDefault() ?? document.Add(new AreaVolumeSettings());
}

public static class ExportUtils
{
    public static Guid GetGBXMLDocumentId(Document document) => document.GbXmlDocumentId;

    public static Guid GetExportId(Document document, ElementId elementId) =>
        document.GetElement(elementId)?.ExportId ?? Guid.Empty;
}
