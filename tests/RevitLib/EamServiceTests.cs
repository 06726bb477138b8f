using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using RevitLib.Services;
using Tests.MteLib;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.RevitLib;

/// <summary>The generate and display steps of EamService, as Helper.CreateDialog builds it.</summary>
public class EamServiceTests
{
    /// <summary>
    /// This is the name the generated 3D view is expected to carry.
    /// </summary>
    private const string ViewName = "IXRARIX Analytical View";
    private readonly RecordingLogService _log = new();

    private EamService Service(UIApplication uiApp) => new(uiApp, _log.GetLoggerForTag("Revit"));

    /// <summary>
    /// Every element of exactly class T, found through the collector's class filter.
    /// </summary>
    private static List<T> All<T>(Document document) where T : Element =>
        new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>().ToList();

    [Fact]
    public async Task GenerateBuildsTheModelAndRecreatesOneViewTemplateAndTwoSchedules()
    {
        var document = TwoSpaces();
        using var service = Service(Open(document));

        Assert.True(await service.GenerateEnergyModelAsync());
        // Generating twice and then finding one template and one view shows that a second run
        // replaces its elements rather than adding more.
        Assert.True(await service.GenerateEnergyModelAsync());

        var model = EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(document)!;
        // Space names combine the number and name given to each space.
        Assert.Equal(["1 Office", "2 Store"], model.GetAnalyticalSpaces().Select(s => s.Name));
        Assert.True(model.IncludeShadingSurfaces);
        var template = Assert.Single(All<View3D>(document), v => v.IsTemplate);
        Assert.Equal("IXRARIX Analytical View Template", template.Name);
        var view = Assert.Single(All<View3D>(document), v => !v.IsTemplate);
        Assert.Equal((ViewName, template.Id), (view.Name, view.ViewTemplateId));
        // The columns asked for that the elements have (Number, Name, Area, Volume; Name), once each.
        var schedules = All<ViewSchedule>(document).ToDictionary(s => s.Name, s => ((BuiltInCategory)s.Definition.CategoryId.Value, s.Definition.GetFieldOrder().Count));
        Assert.Equal(new Dictionary<string, (BuiltInCategory, int)>
        {
            ["IXRARIX Analytical Spaces Schedule"] = (BuiltInCategory.OST_AnalyticalSpaces, 4),
            ["IXRARIX Analytical Surfaces Schedule"] = (BuiltInCategory.OST_AnalyticalSpaceBoundary, 1),
        }, schedules);
    }

    [Fact]
    public async Task GenerateWithoutSpacesIsFalse()
    {
        var document = Empty();
        using var service = Service(Open(document));

        // Without spaces the result is false, yet the analytical 3D view is still made once.
        Assert.False(await service.GenerateEnergyModelAsync());
        Assert.Single(All<View3D>(document), v => v.Name == ViewName);
    }

    [Fact]
    public async Task GenerateFailureRollsBackTheModelAndReachesTheCaller()
    {
        var document = Empty(with3DViewType: false);
        AddSpace(document, "1", "Office", 0, 4, 3);
        using var service = Service(Open(document));

        // Without a 3D view family type, the exception surfaces through the await, and the model
        // and any views are gone afterwards.
        await Assert.ThrowsAsync<InvalidOperationException>(service.GenerateEnergyModelAsync);
        Assert.Null(EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(document));
        Assert.Empty(All<View3D>(document));
    }

    [Fact]
    public async Task DisplayShowsTheSchedulesReopensEarlierTabsAndActivatesTheView()
    {
        var document = TwoSpaces();
        var uiApp = Open(document);
        var uiDoc = uiApp.ActiveUIDocument!;
        var plan = uiDoc.ActiveView!;
        var other3D = View3D.CreateIsometric(document, All<ViewFamilyType>(document).First(t => t.ViewFamily == ViewFamily.ThreeDimensional).Id);
        // Making another 3D view active leaves both it and the plan open as tabs before display
        // runs.
        uiDoc.ActiveView = other3D;
        using var service = Service(uiApp);
        await service.GenerateEnergyModelAsync();

        // Display closes tabs, reopens the earlier ones alongside the new view and both schedules,
        // and posts TileViews once.
        Assert.True(await service.DisplayEamAndOpenViewsAsync());

        Assert.Equal(ViewName, uiDoc.ActiveView!.Name);
        Assert.Equal(new[] { plan.Name, other3D.Name, ViewName, "IXRARIX Analytical Spaces Schedule", "IXRARIX Analytical Surfaces Schedule" }.Order(),
            uiDoc.GetOpenUIViews().Select(v => document.GetElement(v.ViewId)!.Name).Order());
        Assert.Equal(PostableCommand.TileViews, Assert.Single(uiApp.PostedCommands).Command);
        // The floor plan cannot be closed: that is logged, and the step goes on.
        Assert.Contains(_log.Lines, l => l.Level == "Warning" && l.Message.Contains("failed to close"));
    }

    [Fact]
    public async Task DisplayWithoutTheViewsOrOnceCancelledIsFalse()
    {
        var document = TwoSpaces();
        using var service = Service(Open(document));

        // Before generation there are no views to show, so display returns false.
        Assert.False(await service.DisplayEamAndOpenViewsAsync());
        await service.GenerateEnergyModelAsync();
        // A token that is already cancelled makes display return false and log an error mentioning
        // the cancellation.
        Assert.False(await service.DisplayEamAndOpenViewsAsync(new CancellationToken(true)));
        Assert.Contains(_log.Lines, l => l.Level == "Error" && l.Message.Contains("cancelled"));
    }
}
