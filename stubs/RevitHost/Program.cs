// Stand-in for Revit itself: a short host that does Revit's part for the add-in and no more. It reads
// the add-in manifest, loads the assembly it names, starts the application, opens a document, presses
// the ribbon button and closes down, printing what happens. It needs WPF, as Revit does.
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        var documentPath = Path.GetFullPath(args.Length > 0 ? args[0] : "Project1.rvt");
        var manifestPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "RaltaVex.addin"));

        var addIn = XDocument.Load(manifestPath).Root!.Element("AddIn")!;
        var assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(manifestPath)!, (string)addIn.Element("Assembly")!));
        var externalApp = (IExternalApplication)Activator.CreateInstance(assembly.GetType((string)addIn.Element("FullClassName")!, true)!)!;

        // Revit's own WPF application, which the add-in's window joins.
        var wpfApp = new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnLastWindowClose };
        var application = new Application("2026");
        var controlled = new ControlledApplication("2026.1", Path.Combine(Path.GetTempPath(), "journal.0001.txt"));
        var uiControlled = new UIControlledApplication(controlled);
        var uiApp = new UIApplication(application);

        Console.WriteLine($"OnStartup: {externalApp.OnStartup(uiControlled)}");
        foreach (var panel in uiControlled.Panels)
            foreach (var button in panel.Items.OfType<PushButton>())
                Console.WriteLine($"Ribbon panel '{panel.Name}': button '{button.Data.Text}' runs {button.Data.ClassName}");

        var document = OpenDocument(application, documentPath);
        uiApp.ActiveUIDocument = new UIDocument(document);
        uiControlled.OnViewActivated(document);

        var data = uiControlled.Panels.SelectMany(p => p.Items).OfType<PushButton>().First().Data;
        var availability = (IExternalCommandAvailability)Activator.CreateInstance(assembly.GetType(data.AvailabilityClassName, true)!)!;
        Console.WriteLine($"Command available: {availability.IsCommandAvailable(uiApp, new CategorySet())}");
        if (availability.IsCommandAvailable(uiApp, new CategorySet()))
        {
            var command = (IExternalCommand)Activator.CreateInstance(assembly.GetType(data.ClassName, true)!)!;
            var message = "";
            Console.WriteLine($"Execute: {command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet())} {message}");
            // The add-in's window is modeless: Revit keeps running until it is closed.
            if (wpfApp.Windows.Count > 0) wpfApp.Run();
        }

        Console.WriteLine($"Document closed: {controlled.OnDocumentClosing(document)}");
        Console.WriteLine($"OnShutdown: {externalApp.OnShutdown(uiControlled)}");
        return 0;
    }

    /// <summary>
    /// The stand-in can't read a project file, so the document named is opened as a new project: a
    /// phase, the plan and 3D view types, Level 1 with its floor plan, and one 6×4 m space 3 m high.
    /// </summary>
    private static Document OpenDocument(Application application, string path)
    {
        var document = new Document(application, Path.GetFileName(path), path);
        var phase = document.Add(new Phase { Name = "New Construction" });
        document.Add(new ViewFamilyType(ViewFamily.ThreeDimensional) { Name = "3D View" });
        var planType = document.Add(new ViewFamilyType(ViewFamily.FloorPlan) { Name = "Floor Plan" });
        var level = Level.Create(document, 0);
        level.Name = "Level 1";
        ViewPlan.Create(document, planType.Id, level.Id);
        var feet = 1 / 0.3048;
        var space = document.Create.NewSpace(level, phase, new UV(3 * feet, 2 * feet));
        space.Name = "Space";
        space.LimitOffset = 3 * feet;
        space.Boundary = [[new XYZ(0, 0, 0), new XYZ(6 * feet, 0, 0), new XYZ(6 * feet, 4 * feet, 0), new XYZ(0, 4 * feet, 0)]];
        return document;
    }
}
