/*
 * Builds a Revit energy analysis model and then arranges the UI around it. GenerateEnergyModel
 * runs one transaction in which it sets the document's energy data settings and creates the
 * analytical model. In the same transaction it deletes and rebuilds a named 3D view template,
 * points a named 3D view at it, and rebuilds two schedules of analytical spaces and surfaces with
 * fixed columns. DisplayEamAndSchedules later finds those three views by name, records the unique
 * IDs of the other open views, closes what it can, activates the three and posts Tile Views.
 * OpenPreviouslyOpenViewsAsTabs reactivates the recorded views and empties that list, while
 * ActivateEamView only requests a switch to the 3D view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using Contracts.Logging;

namespace RevitLib.Services;

public static class EamServiceFunctions
{
    // Shared names across all Revit versions; no need to duplicate in each EamCommand.
    private const string AnalyticalViewName = "IXRARIX Analytical View";

    /// <summary>
    /// These names are the only link between the creation code and the display code, which later
    /// finds the views and schedules by name.
    /// </summary>
    private const string AnalyticalViewTemplateName = "IXRARIX Analytical View Template";
    private const string AnalyticalSpacesScheduleName = "IXRARIX Analytical Spaces Schedule";
    private const string AnalyticalSurfacesScheduleName = "IXRARIX Analytical Surfaces Schedule";
    /// <summary>
    /// Passed to SetSurfaceTransparency, which takes 0 to 100, so analytical spaces are drawn half
    /// transparent.
    /// </summary>
    private const int AnalyticalSpaceTransparency = 50;

    /// <summary>
    /// Matched case-insensitively against the schedulable field names; the array order becomes the
    /// column order, and a name with no matching field is skipped.
    /// </summary>
    private static readonly string[] AnalyticalSpaceColumnNames =
    [
        "Reference Level",
        "Number",
        "Name",
        "Area",
        "Volume",
        "Space Type"
    ];

    private static readonly string[] AnalyticalSurfaceColumnNames =
    [
        "Analytical Space",
        "Name",
        "Area",
        "Surface Type",
        "Opening Type"
    ];

    public static void GenerateEnergyModel(UIDocument uiDoc)
    {
        Document document = uiDoc.Document;

        // Every change is made inside this one transaction; if any step throws, Commit is never
        // reached and disposing the transaction rolls all of it back.
        using (Transaction transaction = new(document, "Create EnergyAnalysisModel"))
        {
            transaction.Start();

            GenerateEnergyModelNoTransaction(document);
            RecreateAnalyticalView(document);
            RecreateSchedule(document, BuiltInCategory.OST_AnalyticalSpaces, AnalyticalSpacesScheduleName,
                AnalyticalSpaceColumnNames);
            RecreateSchedule(document, BuiltInCategory.OST_AnalyticalSpaceBoundary, AnalyticalSurfacesScheduleName,
                AnalyticalSurfaceColumnNames);

            transaction.Commit();
        }
    }

    private static void RecreateAnalyticalView(Document doc)
    {
        // The template is rebuilt first, so the view below is always assigned the Id of the fresh
        // template rather than the deleted one.
        View3D template = RecreateAnalyticalViewTemplate(doc);
        View3D? view = new FilteredElementCollector(doc)
            .OfClass(typeof(View3D))
            .Cast<View3D>()
            .FirstOrDefault(v => !v.IsTemplate && v.Name.Equals(AnalyticalViewName, StringComparison.OrdinalIgnoreCase));

        // A match is case-insensitive, so a view named "ixrarix analytical view" is reused and
        // renamed to the exact constant, keeping the exact-name lookups in the display methods
        // working.
        if (view is not null)
        {
            view.Name = AnalyticalViewName;
            view.ViewTemplateId = template.Id;
            return;
        }

        // If not found then create a new one based on the template.
        ViewFamilyType viewFamilyType = new FilteredElementCollector(doc)
            .OfClass(typeof(ViewFamilyType))
            .Cast<ViewFamilyType>()
            .First(vft => vft.ViewFamily == ViewFamily.ThreeDimensional);

        // First() throws if the document has no 3D view family type, which aborts the whole
        // transaction.
        View3D newView = View3D.CreateIsometric(doc, viewFamilyType.Id);
        newView.Name = AnalyticalViewName;
        newView.ViewTemplateId = template.Id;
    }

    /// <summary>
    /// Revit creates templates from existing views, so a throwaway isometric view is configured,
    /// turned into a template and then deleted.
    /// </summary>
    private static View3D RecreateAnalyticalViewTemplate(Document doc)
    {
        const string templateName = AnalyticalViewTemplateName;

        View3D? existing = new FilteredElementCollector(doc)
                               .OfClass(typeof(View3D))
                               .Cast<View3D>()
                               .FirstOrDefault(v => v.IsTemplate &&
                                   v.Name.Equals(templateName, StringComparison.OrdinalIgnoreCase));
        if (existing is not null)
        {
            // Deleting the old template first frees its name, so the new template can take it
            // below.
            doc.Delete(existing.Id);
        }

        ViewFamilyType viewFamilyType = new FilteredElementCollector(doc)
                                            .OfClass(typeof(ViewFamilyType))
                                            .Cast<ViewFamilyType>()
                                            .First(vft => vft.ViewFamily == ViewFamily.ThreeDimensional);

        View3D tempView = View3D.CreateIsometric(doc, viewFamilyType.Id);
        ConfigureAnalyticalView(tempView);
        View3D viewTemplate = (View3D)tempView.CreateViewTemplate();
        viewTemplate.Name = templateName;

        // The temporary view was only the source for the template and is removed so it does not
        // remain in the project.
        doc.Delete(tempView.Id);
        return viewTemplate;
    }

    /// <summary>
    /// Starts from everything hidden and then unhides just the two analytical categories, so the
    /// view shows only the energy model.
    /// </summary>
    private static void ConfigureAnalyticalView(View3D view)
    {
        Document document = view.Document;
        view.DisplayStyle = DisplayStyle.Realistic;

        view.AreModelCategoriesHidden = true;
        view.AreAnnotationCategoriesHidden = true;
        view.AreAnalyticalModelCategoriesHidden = false;

        // Every category the view allows to hide is hidden; any exception is swallowed so that one
        // category cannot stop the loop or the transaction.
        foreach (Category category in document.Settings.Categories)
        {
            try
            {
                if (view.CanCategoryBeHidden(category.Id))
                {
                    view.SetCategoryHidden(category.Id, hide: true);
                }
            }
            catch
            {
                // Ignore categories that cannot be changed
            }
        }

        // This has to run after the blanket hide above, which also hid this category.
        Category? showCurvesCategory = document.Settings.Categories.get_Item(BuiltInCategory.OST_AnalyticalSpaceBoundary);

        if (showCurvesCategory is not null && view.CanCategoryBeHidden(showCurvesCategory.Id))
        {
            view.SetCategoryHidden(showCurvesCategory.Id, hide: false);
        }

        Category? showSpacesCategory = document.Settings.Categories.get_Item(BuiltInCategory.OST_AnalyticalSpaces);

        if (showSpacesCategory is not null && view.CanCategoryBeHidden(showSpacesCategory.Id))
        {
            view.SetCategoryHidden(showSpacesCategory.Id, hide: false);

            // Surfaces of spaces become 50% transparent with their surface and cut foreground
            // patterns turned off, so the boundaries behind them stay visible.
            OverrideGraphicSettings ogs = new();
            ogs.SetSurfaceTransparency(AnalyticalSpaceTransparency);
            ogs.SetSurfaceForegroundPatternVisible(false);
            ogs.SetCutForegroundPatternVisible(false);

            view.SetCategoryOverrides(showSpacesCategory.Id, ogs);
        }
    }

    /// <summary>
    /// Makes no transaction of its own, so the caller must already have one started.
    /// </summary>
    private static void GenerateEnergyModelNoTransaction(Document doc)
    {
        EnergyDataSettings edSetting = EnergyDataSettings.GetFromDocument(doc);
        edSetting.AnalysisType = AnalysisMode.BuildingElement;
        edSetting.IncludeThermalProperties = true;
        edSetting.ExportComplexity = gbXMLExportComplexity.EnergyModelGeometrySimplified; // Detailed analytical model.
        // 0.05 m is converted to Revit's internal feet, about 0.164 ft.
        edSetting.SliverSpaceTolerance = UnitUtils.ConvertToInternalUnits(0.05, UnitTypeId.Meters);
        edSetting.EnergyModel = true;
        edSetting.ExportCategory = new ElementId(BuiltInCategory.OST_MEPSpaces);

        EnergyAnalysisDetailModelOptions options = new()
        {
            Tier = EnergyAnalysisDetailModelTier.Final,
            EnergyModelType = EnergyModelType.Architectural,
            ExportMullions = false,
            IncludeShadingSurfaces = true,
            SimplifyCurtainSystems = true
        };

        // The created model is not kept; the view and schedules reach its elements through their
        // categories.
        EnergyAnalysisDetailModel.Create(doc, options);
    }

    /// <summary>
    /// Reuses a schedule matching both the category and the name (case-insensitive), otherwise
    /// creates one; either way it ends with exactly the found requiredColumns in array order.
    /// </summary>
    private static void RecreateSchedule(Document doc, BuiltInCategory category,
        string scheduleName, string[] requiredColumns)
    {
        // Find existing schedule with the same category and name.
        ViewSchedule? existing = new FilteredElementCollector(doc)
                                     .OfClass(typeof(ViewSchedule))
                                     .Cast<ViewSchedule>()
                                     .FirstOrDefault(s =>
                                         s.Definition.CategoryId == new ElementId(category) &&
                                         s.Name.Equals(scheduleName, StringComparison.OrdinalIgnoreCase));

        // Clear the columns of the existing schedule.
        ViewSchedule schedule;

        if (existing is not null)
        {
            schedule = existing;
            schedule.Name = scheduleName;

            ScheduleDefinition def = schedule.Definition;
            IList<ScheduleFieldId> fieldOrder = def.GetFieldOrder();

            // Every existing field is removed so that re-adding the required columns does not
            // duplicate them and their order starts fresh.
            for (int i = fieldOrder.Count - 1; i >= 0; i--)
            {
                def.RemoveField(fieldOrder[i]);
            }
        }
        else
        {
            schedule = ViewSchedule.CreateSchedule(doc, new ElementId(category));
            schedule.Name = scheduleName;
        }

        ScheduleDefinition scheduleDefinition = schedule.Definition;
        // Field names are resolved per name; if two schedulable fields share a name, the first one
        // wins.
        IList<SchedulableField> schedulableFields = scheduleDefinition.GetSchedulableFields();

        foreach (string fieldName in requiredColumns)
        {
            SchedulableField? field = schedulableFields
                                          .FirstOrDefault(f =>
                                              f.GetName(doc)
                                                  .Equals(fieldName, StringComparison.OrdinalIgnoreCase));

            // A column with no matching field is silently left out, so a schedule can end up with
            // fewer columns than listed.
            if (field != null)
            {
                scheduleDefinition.AddField(field);
            }
        }
    }

    /// <summary>
    /// Returns false, with an empty list, when any of the three views is missing; name matches here
    /// are case-sensitive.
    /// </summary>
    public static bool DisplayEamAndSchedules(
        UIApplication uiApp, UIDocument uiDoc, ILogger logger,
        out List<string> previouslyOpenViewUniqueIds)
    {
        FilteredElementCollector docViewCollector = new FilteredElementCollector(uiDoc.Document);
        List<View> docViews = docViewCollector.OfClass(typeof(View)).Cast<View>().ToList();

        View? eamView = docViews.FirstOrDefault(v =>
            v.ViewType == ViewType.ThreeD && v.Name.Equals(AnalyticalViewName));

        View? spacesView = docViews.FirstOrDefault(v =>
            v.ViewType == ViewType.Schedule && v.Name.Equals(AnalyticalSpacesScheduleName));

        View? surfacesView = docViews.FirstOrDefault(v =>
            v.ViewType == ViewType.Schedule && v.Name.Equals(AnalyticalSurfacesScheduleName));

        // Assigned before the early return because an out parameter has to be set on every path.
        previouslyOpenViewUniqueIds = [];

        if (eamView is null || spacesView is null || surfacesView is null)
        {
            return false;
        }

        // The UIView::Close API only operates on ThreeD, Legend, ProjectBrowser, and SystemBrowser.
        // The other views will remain open.
        HashSet<string> viewsToKeepUniqueIds
            = new(
                new[] { eamView, surfacesView, spacesView }
                    .Select(v => v.UniqueId));

        // Captured once and used by both loops, so the views activated later in this method are
        // not part of it.
        IList<UIView> openViews = uiDoc.GetOpenUIViews();

        foreach (UIView openView in openViews)
        {
            // The UI view's Id may resolve to an element that is not a View; such entries are
            // skipped.
            if (uiDoc.Document.GetElement(openView.ViewId) is not View viewElement)
            {
                continue; // Element in question is not a view.
            }

            if (!viewsToKeepUniqueIds.Contains(viewElement.UniqueId))
            {
                // Only append to the list the views to be closed.
                previouslyOpenViewUniqueIds.Add(viewElement.UniqueId);
            }
        }

        // The 3D view has to bet set active first to preserve the EAM display.
        uiDoc.ActiveView = eamView;
        uiDoc.RefreshActiveView();

        // The analytical 3D view is skipped so it stays open while the others are closed.
        foreach (UIView openView in openViews)
        {
            if (openView.ViewId == eamView.Id)
            {
                continue;
            }

            try
            {
                // Will throw if not supported like the schedule views.
                openView.Close();
            }
            catch (Exception ex)
            {
                // A view that refuses to close is only logged, and the loop moves on to the next
                // one.
                logger.LogWarning($"View with ID = {openView.ViewId} failed to close: {ex.Message}");
            }
        }

        // Activating a schedule opens it; the spaces schedule is activated last and so ends as the
        // active view.
        uiDoc.ActiveView = surfacesView;
        uiDoc.RefreshActiveView();

        uiDoc.ActiveView = spacesView;
        uiDoc.RefreshActiveView();

        RevitCommandId postableCommandId =
            RevitCommandId.LookupPostableCommandId(PostableCommand.TileViews);
        // The Tile Views command, which arranges the open views side by side, is posted only when
        // Revit reports it can be posted; a posted command runs after the current external command
        // returns.
        if (uiApp.CanPostCommand(postableCommandId))
        {
            uiApp.PostCommand(postableCommandId);
        }

        return true;
    }

    /// <summary>
    /// An empty list returns true at once without touching the UI.
    /// </summary>
    public static bool OpenPreviouslyOpenViewsAsTabs(UIApplication uiApp, UIDocument uiDoc, ILogger logger,
        IList<string> previouslyOpenViewUniqueIds)
    {
        if (previouslyOpenViewUniqueIds.Count == 0)
        {
            return true;
        }

        FilteredElementCollector docViewCollector = new FilteredElementCollector(uiDoc.Document);
        List<View> docViews = docViewCollector.OfClass(typeof(View)).Cast<View>().ToList();

        View? eamView = docViews.FirstOrDefault(v =>
            v.ViewType == ViewType.ThreeD && v.Name.Equals(AnalyticalViewName));

        if (eamView is null)
        {
            return false;
        }

        // The analytical view is made active before the recorded views are brought back.
        uiDoc.ActiveView = eamView;
        uiDoc.RefreshActiveView();

        foreach (string viewUniqueId in previouslyOpenViewUniqueIds)
        {
            View? previouslyOpenView = docViews.FirstOrDefault(v =>
                v.UniqueId == viewUniqueId);

            if (previouslyOpenView is null)
            {
                continue;
            }

            try
            {
                // Each activation opens the view as a tab, in list order, so the last view found
                // ends up active.
                uiDoc.ActiveView = previouslyOpenView;
            }
            catch (Exception ex)
            {
                logger.LogWarning(
                    $"The view '{previouslyOpenView.Name}' (ID: {previouslyOpenView.Id}) failed to open: {ex.Message}");
            }
        }

        // Keep the list clean to avoid accumulation.
        previouslyOpenViewUniqueIds.Clear();

        // Returns true even when some recorded views were missing or failed to open.
        return true;
    }

    /// <summary>
    /// Returns false if no 3D view carries the exact name; true means only that the view was found
    /// and the switch was requested.
    /// </summary>
    public static bool ActivateEamView(UIDocument uiDoc)
    {
        FilteredElementCollector docViewCollector = new FilteredElementCollector(uiDoc.Document);
        List<View> docViews = docViewCollector.OfClass(typeof(View)).Cast<View>().ToList();

        View? eamView = docViews.FirstOrDefault(v =>
            v.ViewType == ViewType.ThreeD && v.Name.Equals(AnalyticalViewName));

        if (eamView is null)
        {
            return false;
        }

        uiDoc.RequestViewChange(eamView);

        return true;
    }
}
