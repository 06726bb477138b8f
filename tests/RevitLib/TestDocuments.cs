using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;

namespace Tests.RevitLib;

/// <summary>
/// Documents built through the Revit stand-in's own constructors, and the session that opens them.
/// External events belong to the session made earlier in the same flow, so call <see cref="Open"/>
/// in the test itself, before the services are made.
/// </summary>
public static class TestDocuments
{
    /// <summary>Feet in a metre: the stand-in keeps lengths in feet, as Revit does.</summary>
    public static double Ft(double metres) => metres / 0.3048;

    /// <summary>A session with the document (if any) active, and its first floor plan open.</summary>
    public static UIApplication Open(Document? document)
    {
        var uiApp = new UIApplication(document?.Application ?? new Application("2026"));
        if (document is null) return uiApp;
        uiApp.ActiveUIDocument = new UIDocument(document);
        if (new FilteredElementCollector(document).OfClass(typeof(ViewPlan)).FirstOrDefault() is View plan)
            uiApp.ActiveUIDocument.ActiveView = plan;
        return uiApp;
    }

    /// <summary>
    /// A project with a phase, "Level 1" at 3 m as the energy model's ground plane, its floor plan,
    /// and the floor plan and (unless left out) 3D view family types.
    /// </summary>
    public static Document Empty(string title = "Project1", bool with3DViewType = true)
    {
        var document = new Document(new Application("2026"), title);
        document.Add(new Phase { Name = "New Construction" });
        if (with3DViewType) document.Add(new ViewFamilyType(ViewFamily.ThreeDimensional) { Name = "3D View" });
        var planType = document.Add(new ViewFamilyType(ViewFamily.FloorPlan) { Name = "Floor Plan" });
        var level = Level.Create(document, Ft(3));
        level.Name = "Level 1";
        ViewPlan.Create(document, planType.Id, level.Id);
        EnergyDataSettings.GetFromDocument(document).GroundPlane = level.Id;
        return document;
    }

    /// <summary>
    /// On Level 1, space "1 Office" [0,4]×[0,3] m and space "2 Store" [4,7]×[0,3] m, both 2.5 m
    /// high, sharing the wall x = 4 m; a 1.5×1.2 m window at x 1–2.5 m, z 0.8–2 m above the
    /// level in the office's south wall, and a 2×1 m canopy 2.6 m above the level in front of it.
    /// </summary>
    public static Document TwoSpaces(string title = "Two spaces")
    {
        var document = Empty(title);
        AddSpace(document, "1", "Office", 0, 4, 3);
        AddSpace(document, "2", "Store", 4, 7, 3);
        document.Add(new PlanarElement(BuiltInCategory.OST_Windows, Points(1, 0, 3.8, 2.5, 0, 3.8, 2.5, 0, 5, 1, 0, 5)) { Name = "Window" });
        document.Add(new PlanarElement(BuiltInCategory.OST_Roofs, Points(0, -1, 5.6, 2, -1, 5.6, 2, 0, 5.6, 0, 0, 5.6)) { Name = "Canopy" });
        return document;
    }

    /// <summary>A space on Level 1 over [x0,x1]×[0,y1] m, 2.5 m high.</summary>
    public static Autodesk.Revit.DB.Mechanical.Space AddSpace(Document document, string number, string name, double x0, double x1, double y1)
    {
        var level = new FilteredElementCollector(document).OfClass(typeof(Level)).Cast<Level>().First();
        var phase = document.Phases.Last();
        var space = document.Create.NewSpace(level, phase, new UV(Ft((x0 + x1) / 2), Ft(y1 / 2)));
        space.Number = number;
        space.Name = name;
        space.LimitOffset = Ft(2.5);
        space.Boundary = [Points(x0, 0, 3, x1, 0, 3, x1, y1, 3, x0, y1, 3)];
        return space;
    }

    /// <summary>Points from metre coordinates x, y, z, ...</summary>
    public static IList<XYZ> Points(params double[] c) =>
        Enumerable.Range(0, c.Length / 3).Select(i => new XYZ(Ft(c[3 * i]), Ft(c[3 * i + 1]), Ft(c[3 * i + 2]))).ToList();
}
