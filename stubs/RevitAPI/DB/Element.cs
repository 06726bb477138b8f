// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): elements, ids, parameters and the
// element collector. Not Revit: written from this project's callers only.
using System.Reflection;

namespace Autodesk.Revit.DB;

public class Element
{
    private readonly Dictionary<BuiltInParameter, Parameter> _parameters = new();

    public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
    public Document Document { get; internal set; } = null!;
    public string UniqueId { get; internal set; } = "";
    public virtual string Name { get; set; } = "";
    public virtual Location? Location { get; internal set; }
    public virtual ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
    public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
    public Category? Category => CategoryKind is { } c ? Document?.Settings.Categories.get_Item(c) : null;

    internal BuiltInCategory? CategoryKind { get; set; }
    internal Guid ExportId { get; } = Guid.NewGuid();
    internal ElementId TypeId { get; set; } = ElementId.InvalidElementId;
    internal GeometryElement? Geometry { get; set; }
    internal BoundingBoxXYZ? BoundingBox { get; set; }

    public ElementId GetTypeId() => TypeId;

    /// <summary>
    /// Revit's GetParameter, just below, resolves built-in and shared parameters by ForgeTypeId;
    /// here it gives null for every id, so only this lookup finds parameters added through
    /// AddParameter.
    /// </summary>
    public Parameter? get_Parameter(BuiltInParameter parameterId) => _parameters.GetValueOrDefault(parameterId);

    // The stand-in keeps parameters by built-in id only.
    public Parameter? GetParameter(ForgeTypeId parameterTypeId) => null;

    internal Parameter AddParameter(BuiltInParameter id, StorageType storageType, object? value, bool isReadOnly = false) =>
        _parameters[id] = new Parameter(this, storageType, value, isReadOnly);

    /// <summary>
    /// Options are ignored here; in Revit the geometry depends on them, such as the detail level,
    /// the view and whether references are computed.
    /// </summary>
    public GeometryElement? get_Geometry(Options options) => Geometry;

    // Puts the element's own fields back as they are now; collections it holds are not copied.
    internal Action Snapshot()
    {
        object copy = MemberwiseClone();
        return () =>
        {
            for (Type? t = GetType(); t is not null; t = t.BaseType)
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsInitOnly) field.SetValue(this, field.GetValue(copy));
        };
    }

    /// <summary>
    /// The view is ignored here; Revit gives the box as the element appears in that view, or its
    /// model box when the view is null.
    /// </summary>
    public virtual BoundingBoxXYZ? get_BoundingBox(View? view) => BoundingBox ?? Geometry?.GetBoundingBox();

    public GeometryObject? GetGeometryObjectFromReference(Reference reference) => reference.GeometryObject;

    // Names of levels and views are unique in a document, whatever their case.
    internal void CheckUniqueName<T>(string name) where T : Element
    {
        if (Document?.Elements.OfType<T>().Any(e => e != this && string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)) == true)
            throw new Exceptions.ArgumentException($"The name '{name}' is already in use.");
    }
}

public class ElementType : Element;

public class ElementId : IEquatable<ElementId>
{
    public ElementId(long id) => Value = id;
    public ElementId(BuiltInCategory category) => Value = (long)category;

    public static ElementId InvalidElementId { get; } = new(-1);

    public long Value { get; }

    public bool Equals(ElementId? other) => other is not null && other.Value == Value;
    public override bool Equals(object? obj) => Equals(obj as ElementId);
    public override int GetHashCode() => Value.GetHashCode();
    public override string ToString() => Value.ToString();

    public static bool operator ==(ElementId? a, ElementId? b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(ElementId? a, ElementId? b) => !(a == b);
}

public class Parameter
{
    private readonly Element _owner;
    private object? _value;

    internal Parameter(Element owner, StorageType storageType, object? value, bool isReadOnly)
    {
        _owner = owner;
        StorageType = storageType;
        _value = value;
        IsReadOnly = isReadOnly;
    }

    public StorageType StorageType { get; }
    public bool IsReadOnly { get; }
    public bool HasValue => _value is not null;

    public double AsDouble() => _value is double d ? d : 0;
    public int AsInteger() => _value is int i ? i : 0;
    public ElementId AsElementId() => _value as ElementId ?? ElementId.InvalidElementId;

    /// <summary>
    /// Revit formats numbers in the document's display units; here a number is only turned into
    /// text with ToString, in the units it was stored in.
    /// </summary>
    public string? AsValueString() =>
        _value is ElementId id ? _owner.Document?.GetElement(id)?.Name : _value?.ToString();

    public bool Set(double value) => SetValue(StorageType.Double, value);
    public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

    private bool SetValue(StorageType type, object value)
    {
        if (IsReadOnly || StorageType != type) return false;
        _value = value;
        return true;
    }
}

public enum StorageType { None, Integer, Double, String, ElementId }

public abstract class Location;

public class LocationPoint(XYZ point) : Location
{
    public XYZ Point { get; } = point;
}

public class LocationCurve(Curve curve) : Location
{
    public Curve Curve { get; } = curve;
}

public class FilteredElementCollector : IEnumerable<Element>
{
    private readonly Document _document;
    private readonly List<Func<Element, bool>> _filters = new();

    public FilteredElementCollector(Document document) => _document = document;

    // Elements drawn in that view, and the model elements every view shows.
    public FilteredElementCollector(Document document, ElementId viewId) : this(document) =>
        Keep(e => e.OwnerViewId == viewId || e.OwnerViewId == ElementId.InvalidElementId);

    public FilteredElementCollector OfClass(Type type) => Keep(type.IsInstanceOfType);
    public FilteredElementCollector OfCategory(BuiltInCategory category) => Keep(e => e.CategoryKind == category);
    public FilteredElementCollector WherePasses(ElementFilter filter) => Keep(filter.Passes);
    public FilteredElementCollector WhereElementIsElementType() => Keep(e => e is ElementType);
    public FilteredElementCollector WhereElementIsNotElementType() => Keep(e => e is not ElementType);

    public ICollection<ElementId> ToElementIds() => this.Select(e => e.Id).ToList();
    public int GetElementCount() => this.Count();

    /// <summary>
    /// Enumerating with no filter gives every element here; Revit throws when a collector with no
    /// filter is iterated.
    /// </summary>
    public IEnumerator<Element> GetEnumerator() =>
        _document.Elements.Where(e => _filters.All(f => f(e))).ToList().GetEnumerator();

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    private FilteredElementCollector Keep(Func<Element, bool> filter)
    {
        _filters.Add(filter);
        return this;
    }
}

public abstract class ElementFilter
{
    internal abstract bool Passes(Element element);
}

public class ElementCategoryFilter(BuiltInCategory category) : ElementFilter
{
    internal override bool Passes(Element element) => element.CategoryKind == category;
}

public class LogicalOrFilter(IList<ElementFilter> filters) : ElementFilter
{
    internal override bool Passes(Element element) => filters.Any(f => f.Passes(element));
}

public class ElementSet;

public class CategorySet;
