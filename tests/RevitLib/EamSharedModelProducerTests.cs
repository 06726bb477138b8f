/*
 * Checks that EamSharedModelProducer turns the energy model generated for the two-space document
 * into the shared model. Lengths come out in metres measured from the ground plane, and the wall
 * both spaces share appears once in each space. Generate runs the wizard's generate step, and the
 * summary and engine tests reuse it before they read the model. If the generate step has not run,
 * the export gives null.
 */
using Contracts.Shared;
using RevitLib.Services;
using Tests.MteLib;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.RevitLib;

/// <summary>The export step's producer on the energy model EamService generates.</summary>
public class EamSharedModelProducerTests
{
    /// <summary>Generates the energy model of the session's document, as the wizard's generate step does.</summary>
    internal static async Task Generate(Autodesk.Revit.UI.UIApplication uiApp)
    {
        // The service is disposed when Generate returns, yet a producer built later from the
        // document alone still finds the generated model.
        using var eam = new EamService(uiApp, new RecordingLogService().GetLoggerForTag("Revit"));
        Assert.True(await eam.GenerateEnergyModelAsync());
    }

    /// <summary>
    /// Each coordinate is rounded to 9 decimals so exact comparisons survive the round trip from
    /// metres to feet and back; a value such as 3.9999999999998 becomes 4.
    /// </summary>
    private static double[][] Points(Polygon polygon) =>
        polygon.Outline.Points.Select(p => new[] { p.X, p.Y, p.Z }.Select(v => Math.Round(v, 9)).ToArray()).ToArray();

    [Fact]
    public async Task ExportGivesMetresAboveTheGroundPlaneAndTheSharedWallOncePerSpace()
    {
        var document = TwoSpaces();
        // The site latitude is stored in radians (51.5 × π/180), and the export gives it back in
        // degrees.
        document.SiteLocation.Latitude = 51.5 * Math.PI / 180;
        await Generate(Open(document));
        using var producer = new EamSharedModelProducer(document);

        var model = await producer.ExportModelAsync();

        // The model takes its Guid from the document's CreationGUID and its name from the document
        // title.
        Assert.Equal((document.CreationGUID.ToString(), "Two spaces"), (model.Guid, model.Name));
        Assert.Equal(51.5, model.Site.Latitude, 9);
        var building = Assert.Single(model.Buildings);
        Assert.Equal("Two spaces", building.Name);
        var (office, store) = (building.Spaces[0], building.Spaces[1]);
        Assert.Equal(("1 Office", SpaceType.Conditioned), (office.Name, office.Type));
        Assert.Equal([SurfaceType.Floor, SurfaceType.Ceiling, SurfaceType.Wall, SurfaceType.Wall, SurfaceType.Wall, SurfaceType.Wall],
            office.Surfaces.Select(s => s.Type));
        // Level 1, at 3 m, is the ground plane, so the floor at z 3 m comes out at z 0. The floor
        // runs clockwise seen from above, so it faces down, and the ceiling runs
        // counter-clockwise, so it faces up.
        Assert.Equal([[0, 3, 0], [4, 3, 0], [4, 0, 0], [0, 0, 0]], Points(office.Surfaces[0].Geometry));
        Assert.Equal([[0, 0, 2.5], [4, 0, 2.5], [4, 3, 2.5], [0, 3, 2.5]], Points(office.Surfaces[1].Geometry));

        // The window lies in the office's south wall, 0.8 to 2 m above the ground plane.
        var window = Assert.Single(office.Surfaces.SelectMany(s => s.Openings));
        Assert.Equal(OpeningType.Window, window.Type);
        // In the document the window spans z 3.8–5 m; subtracting the 3 m ground plane gives 0.8–2
        // m.
        Assert.Equal([[1, 0, 0.8], [2.5, 0, 0.8], [2.5, 0, 2], [1, 0, 2]], Points(window.Geometry));

        // The wall x = 4 m is one surface of both: each copy faces out of its space and takes the
        // space's id as a suffix.
        var shared = office.Surfaces.Single(s => Points(s.Geometry).All(p => p[0] == 4));
        var sharedInStore = store.Surfaces.Single(s => Points(s.Geometry).All(p => p[0] == 4));
        // The office's order (4,0)→(4,3)→up gives a normal of +x, which points away from the
        // office at x < 4. The store's copy is reversed, so its normal is −x, away from the store.
        Assert.Equal([[4, 0, 0], [4, 3, 0], [4, 3, 2.5], [4, 0, 2.5]], Points(shared.Geometry));
        Assert.Equal([[4, 0, 0], [4, 0, 2.5], [4, 3, 2.5], [4, 3, 0]], Points(sharedInStore.Geometry));
        Assert.EndsWith("-" + office.Guid, shared.Guid);
        // Both copies share one prefix, and only the space id after the final dash differs.
        Assert.Equal(shared.Guid[..^office.Guid.Length] + store.Guid, sharedInStore.Guid);
        Assert.Equal(SurfaceType.Wall, sharedInStore.Type);
        // The store also has six surfaces: floor, ceiling and four walls, one of which is its copy
        // of the shared wall.
        Assert.Equal(6, store.Surfaces.Count);

        var canopy = Assert.Single(building.Shades);
        Assert.Equal(("Canopy", ShadeType.Local), (canopy.Name, canopy.Type));
        // The canopy is at 5.6 m in the document, which is 2.6 m above the ground plane.
        Assert.All(canopy.Geometry.Single().Outline.Points, p => Assert.Equal(2.6, p.Z, 9));
    }

    [Fact]
    public async Task ExportWithoutAnEnergyModelIsNull()
    {
        var document = TwoSpaces();
        // The session is opened, but the generate step is skipped, so there is no energy model to
        // export.
        Open(document);
        using var producer = new EamSharedModelProducer(document);

        Assert.Null(await producer.ExportModelAsync());
    }
}
