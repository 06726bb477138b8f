// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): a document that holds its elements in
// memory. Not Revit: written from this project's callers only.
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;

namespace Autodesk.Revit.DB;

public class Document
{
    // Keyed by id value, so elements are listed in the order they were made.
    private readonly SortedDictionary<long, Element> _elements = new();
    private long _nextId = 1;

    // Stand-in only: a new document, or with a path the document of that file.
    internal Document(ApplicationServices.Application application, string title, string pathName = "")
    {
        Application = application;
        Title = title;
        PathName = pathName;
        Settings = new Settings();
        Create = new Creation.Document(this);
        SiteLocation = Add(new SiteLocation());
        ActiveProjectLocation = Add(new ProjectLocation());
    }

    public ApplicationServices.Application Application { get; }
    public Guid CreationGUID { get; } = Guid.NewGuid();
    public string Title { get; private set; }
    public string PathName { get; private set; }
    public Settings Settings { get; }
    public Creation.Document Create { get; }
    public SiteLocation SiteLocation { get; }
    public ProjectLocation ActiveProjectLocation { get; }
    public PhaseArray Phases => new(_elements.Values.OfType<Phase>().ToList());

    internal Guid GbXmlDocumentId { get; } = Guid.NewGuid();
    internal IEnumerable<Element> Elements => _elements.Values;

    // Stand-in only: puts a new element into the document and gives it its ids.
    internal T Add<T>(T element) where T : Element
    {
        element.Id = new ElementId(_nextId++);
        element.Document = this;
        element.UniqueId = $"{element.ExportId}-{element.Id.Value:x8}";
        _elements.Add(element.Id.Value, element);
        return element;
    }

    // What a rolled-back transaction puts back: the elements there were, with their own fields.
    internal Action Snapshot()
    {
        var elements = new SortedDictionary<long, Element>(_elements);
        var restores = elements.Values.Select(e => e.Snapshot()).ToList();
        return () =>
        {
            _elements.Clear();
            foreach (var (id, element) in elements) _elements.Add(id, element);
            restores.ForEach(restore => restore());
        };
    }

    // The name itself when free, else the first free "name (n)".
    internal string UniqueName<T>(string name) where T : Element
    {
        var taken = _elements.Values.OfType<T>().Select(e => e.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
        string candidate = name;
        for (int n = 1; taken.Contains(candidate); n++) candidate = $"{name} ({n})";
        return candidate;
    }

    public Element? GetElement(ElementId id) => id is not null && _elements.TryGetValue(id.Value, out var e) ? e : null;

    public Element? GetElement(string uniqueId) => _elements.Values.FirstOrDefault(e => e.UniqueId == uniqueId);

    public ICollection<ElementId> Delete(ElementId elementId) => Delete(new[] { elementId });

    public ICollection<ElementId> Delete(ICollection<ElementId> elementIds) =>
        elementIds.Where(id => _elements.Remove(id.Value)).ToList();

    // Areas, volumes and boxes are computed when read, so there is nothing to bring up to date.
    public void Regenerate() { }

    public Room? GetRoomAtPoint(XYZ point, Phase phase) =>
        _elements.Values.OfType<Room>().FirstOrDefault(r => r.PhaseId == phase.Id && r.Contains(point));

    public Space? GetSpaceAtPoint(XYZ point, Phase phase) =>
        _elements.Values.OfType<Space>().FirstOrDefault(s => s.PhaseId == phase.Id && s.Contains(point));

    // The regions that the walls on the level enclose; walls are in every phase.
    public PlanTopology get_PlanTopology(Level level, Phase phase) => new(level);

    public bool LoadFamily(string filename, out Family family)
    {
        string name = Path.GetFileNameWithoutExtension(filename);
        family = _elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == name)!;
        if (family is not null || !File.Exists(filename)) return false;
        family = Add(new Family { Name = name });
        return true;
    }

    public void SaveAs(string filepath, SaveAsOptions options)
    {
        if (File.Exists(filepath) && !options.OverwriteExistingFile)
            throw new Exceptions.InvalidOperationException($"The file '{filepath}' already exists.");
        File.WriteAllLines(filepath, _elements.Values.Select(e => $"{e.Id}\t{e.GetType().Name}\t{e.Name}"));
        PathName = filepath;
        Title = Path.GetFileNameWithoutExtension(filepath);
    }
}

public class SaveAsOptions
{
    public bool OverwriteExistingFile { get; set; }
    public bool Compact { get; set; }
}

public class Settings
{
    public Categories Categories { get; } = new();
}

public class Categories : IEnumerable<Category>
{
    private readonly Dictionary<BuiltInCategory, Category> _categories =
        Enum.GetValues<BuiltInCategory>().ToDictionary(c => c, c => new Category(c));

    public Category? get_Item(BuiltInCategory category) => _categories.GetValueOrDefault(category);

    public IEnumerator<Category> GetEnumerator() => _categories.Values.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class Category
{
    internal Category(BuiltInCategory category) => Id = new ElementId(category);

    public ElementId Id { get; }
}

public class Phase : Element;

public class PhaseArray(IList<Phase> phases) : IEnumerable<Phase>
{
    public IEnumerator<Phase> GetEnumerator() => phases.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
