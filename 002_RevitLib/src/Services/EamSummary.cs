/*
 * Writes a JSON summary of a Revit document's main energy analysis detail model to a file as one
 * indented top-level object with settings, location, model, spaces, shades and constructions
 * sections, in that order. Write opens the file and bundles the document, the model and an options
 * object into a private Context. Export then drives the section writers, and each one appends a
 * named property to the one shared Utf8JsonWriter. Spaces nest their surfaces and surfaces nest
 * openings, while surfaces, openings and shades each end with polyloops and points, so every
 * nested writer must run between its parent's start and end calls. Lengths, areas, angles and
 * thermal values pass through the ToSI helper with an explicit unit, and related elements appear
 * as small name/id references or null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using RevitLib.Helpers;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace RevitLib.Services
{
    /// <summary>
    /// This exports the energy analysis model data to a summary json file.
    /// </summary>
    public static class EamSummary
    {
        /// <summary>
        /// This exports the energy analysis model data to a summary json file.
        /// </summary>
        public static bool Write(Document doc, string jsonFile)
        {
            // Returns false before reading the document, so an empty or null path never creates a
            // file; a false result means nothing was written, while I/O or Revit exceptions are
            // not caught here and reach the caller.
            if (string.IsNullOrEmpty(jsonFile))
                return false;

            // Only the main detail model is exported; when the document has none, false is
            // returned, and because this check runs before the FileStream is opened, no file is
            // created.
            var model = EnergyAnalysisDetailModel.GetMainEnergyAnalysisDetailModel(doc);
            if (model is null)
                return false;

            var writeOptions = new JsonWriterOptions { Indented = true };
            // FileMode.Create truncates an existing file of the same name. The two using
            // declarations dispose at the end of the method in reverse order, so the writer is
            // disposed first and flushes its buffered JSON into a still-open stream; closing the
            // stream first would leave that buffered output unwritten.
            using var writerai = new FileStream(jsonFile, FileMode.Create);
            using var writer = new Utf8JsonWriter(writerai, writeOptions);
            {
                // Options is freshly constructed rather than read from the model, so the only
                // value taken from it, energyModelType in ExportModel, is that new object's
                // default.
                Context ctx = new()
                {
                    Document = doc,
                    Model = model,
                    Options = new()
                };
                // Export writes exactly one root object; the braces around this call only scope
                // ctx and do not dispose anything early.
                Export(ctx, writer);
            }

            // True is returned once Export has finished; the final flush to disk still happens
            // when the using declarations dispose on the way out.
            return true;
        }

        /// <summary>
        /// Carries the per-call state that every export method needs; the required modifiers force
        /// the object initializer in Write to set all three fields, so the methods never check them
        /// for null.
        /// </summary>
        private sealed class Context
        {
            public required Document Document;
            public required EnergyAnalysisDetailModel Model;
            public required EnergyAnalysisDetailModelOptions Options;
        }

        /// <summary>
        /// This is the gbXML document id, which is a GUID that uniquely identifies
        /// the document that the gbXML was exported from.
        /// </summary>
        private static string GetGBXMLDocumentId(Context ctx)
        {
            // Converts the document-level GUID from ExportUtils to its string form; it is written
            // only once, in the model section.
            return ExportUtils.GetGBXMLDocumentId(ctx.Document).ToString();
        }

        /// <summary>
        /// This is the gbXML export id, which is a GUID that uniquely identifies the element in the
        /// exported gbXML.
        /// </summary>
        /// <remarks>
        /// This is not the element id.
        /// This element id is the id that will be returned by the Document.GetElement(ElementId) method.
        /// </remarks>
        private static string GetExportId(Context ctx, Element element)
        {
            // The GUID is looked up by the element's id in the context document, so it is only
            // meaningful for elements of that document.
            return ExportUtils.GetExportId(ctx.Document, element.Id).ToString();
        }

        /// <summary>
        /// Write the common properties that come from the Element, such as Name
        /// </summary>
        private static void WriteElementProperties(Context ctx, Element element, Utf8JsonWriter writer)
        {
            // Every full element object starts with these four keys; id is the ElementId's string
            // form, and uniqueId and exportId give consumers string identifiers to match entries
            // across sections.
            writer.WriteString("id", element.Id.ToString());
            writer.WriteString("name", element.Name);
            writer.WriteString("uniqueId", element.UniqueId);
            writer.WriteString("exportId", GetExportId(ctx, element));
        }

        /// <summary>
        /// WriteEnergyAnalysisDetailModel
        ///  - EnergyDataSettings
        ///  - SiteLocation
        ///  - Model
        ///  - Spaces
        ///  - Shades
        ///  - Constructions
        /// </summary>
        private static void Export(Context ctx, Utf8JsonWriter writer)
        {
            // The calls below fix the key order in the file; each section writer adds its own
            // property name, so all of them must run between this start and the matching end.
            writer.WriteStartObject();
            ExportSettings(ctx, writer);
            ExportLocation(ctx, writer);
            ExportModel(ctx, writer);
            ExportSpaces(ctx, writer);
            ExportShades(ctx, writer);
            ExportConstructions(ctx, writer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes a reference (name and id) to an element, or null, to the json serializer
        /// </summary>
        private static void WriteElementReference(string propertyName, Element? element, Utf8JsonWriter writer)
        {
            // A present element becomes a two-key object with name and id only, without uniqueId
            // or exportId; a null element still writes the property with a JSON null, so consumers
            // always see the key.
            if (element is not null)
            {
                writer.WritePropertyName(propertyName);
                writer.WriteStartObject();
                writer.WriteString("name", element.Name);
                writer.WriteString("id", element.Id.ToString());
                writer.WriteEndObject();
            }
            else writer.WriteNull(propertyName);
        }

        /// <summary>
        /// This writes the energy data settings to the json serializer
        /// </summary>
        private static void ExportSettings(Context ctx, Utf8JsonWriter writer)
        {
            // Settings are read from the document rather than from the detail model, so they
            // describe the document's energy settings element.
            EnergyDataSettings settings = EnergyDataSettings.GetFromDocument(ctx.Document);

            writer.WritePropertyName("settings");
            writer.WriteStartObject();
            WriteElementProperties(ctx, settings, writer);
            // Enum-valued settings are written as their ToString names, and ids such as
            // buildingTypeId as the ElementId's string form.
            writer.WriteString("analysisType", settings.AnalysisType.ToString());
            // Length settings are converted to meters with ToSI; the air rates and glazing
            // percentages further down are written as stored, with no unit conversion.
            writer.WriteNumber("analyticalGridCellSize", settings.AnalyticalGridCellSize.ToSI(UnitTypeId.Meters));
            writer.WriteString("buildingConstructionClass", settings.BuildingConstructionClass.ToString());
            writer.WriteString("buildingEnvelopeDeterminationMethod", settings.BuildingEnvelopeDeterminationMethod.ToString());
            writer.WriteString("buildingHVACSystem", settings.BuildingHVACSystem.ToString());
            writer.WriteString("buildingOperatingSchedule", settings.BuildingOperatingSchedule.ToString());
            writer.WriteString("buildingType", settings.BuildingType.ToString());
            writer.WriteString("buildingTypeId", settings.BuildingTypeId.ToString());
            writer.WriteNumber("coreOffset", settings.CoreOffset.ToSI(UnitTypeId.Meters));
            writer.WriteBoolean("dividePerimeter", settings.DividePerimeter);
            // The category id's numeric value is cast to BuiltInCategory so that its enum name is
            // written; a value that is not a named member would print as a plain number, following
            // enum ToString.
            writer.WriteString("exportCategory", ((BuiltInCategory)settings.ExportCategory.Value).ToString());
            writer.WriteString("exportComplexity", settings.ExportComplexity.ToString());
            writer.WriteBoolean("exportDefaults", settings.ExportDefaults);
            writer.WriteString("groundPlane", settings.GroundPlane.ToString());
            writer.WriteBoolean("includeThermalProperties", settings.IncludeThermalProperties);
            writer.WriteBoolean("isExportMullionsEnabled", settings.IsExportMullionsEnabled);
            writer.WriteBoolean("isExportShadingSurfacesEnabled", settings.IsExportShadingSurfacesEnabled);
            writer.WriteBoolean("isExportSimplifiedCurtainSystemsEnabled", settings.IsExportSimplifiedCurtainSystemsEnabled);
            writer.WriteBoolean("isGlazingShaded", settings.IsGlazingShaded);
            writer.WriteNumber("outsideAirChangesRatePerHour", settings.OutsideAirChangesRatePerHour);
            writer.WriteNumber("outsideAirPerArea", settings.OutsideAirPerArea);
            writer.WriteNumber("outsideAirPerPerson", settings.OutsideAirPerPerson);
            writer.WriteNumber("percentageGlazing", settings.PercentageGlazing);
            writer.WriteNumber("percentageSkylights", settings.PercentageSkylights);
            writer.WriteString("serviceType", settings.ServiceType.ToString());
            writer.WriteNumber("shadeDepth", settings.ShadeDepth.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("sillHeight", settings.SillHeight.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("skylightWidth", settings.SkylightWidth.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("sliverSpaceTolerance", settings.SliverSpaceTolerance.ToSI(UnitTypeId.Meters));
            // GroundPlane is an ElementId; when it does not resolve to a Level (an invalid id, a
            // deleted element or another element type), elevation is written as null instead of
            // throwing.
            if (ctx.Document.GetElement(settings.GroundPlane) is not Level level)
                writer.WriteNull("elevation");
            else
                writer.WriteNumber("elevation", level.Elevation.ToSI(UnitTypeId.Meters));
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes the current site location to the json serializer
        /// </summary>
        private static void ExportLocation(Context ctx, Utf8JsonWriter writer)
        {
            // SiteLocation is itself an element, so it gets the same id, name, uniqueId and
            // exportId keys as the other sections.
            SiteLocation location = ctx.Document.SiteLocation;

            writer.WritePropertyName("location");
            writer.WriteStartObject();
            WriteElementProperties(ctx, location, writer);
            // Latitude and longitude are converted to degrees and elevation to meters; timeZone is
            // written as the raw number stored on the location.
            writer.WriteNumber("latitude", location.Latitude.ToSI(UnitTypeId.Degrees));
            writer.WriteNumber("longitude", location.Longitude.ToSI(UnitTypeId.Degrees));
            writer.WriteNumber("elevation", location.Elevation.ToSI(UnitTypeId.Meters));
            writer.WriteString("placeName", location.PlaceName);
            writer.WriteNumber("timeZone", location.TimeZone);
            writer.WriteString("weatherStationName", location.WeatherStationName);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes the current energy analysis detail model to the json serializer
        /// </summary>
        private static void ExportModel(Context ctx, Utf8JsonWriter writer)
        {
            writer.WritePropertyName("model");
            writer.WriteStartObject();
            WriteElementProperties(ctx, ctx.Model, writer);
            // Title and creationGUID come from the document, while id, name and tier come from the
            // detail model element.
            writer.WriteString("title", ctx.Document.Title);
            writer.WriteString("creationGUID", ctx.Document.CreationGUID.ToString());
            writer.WriteString("gbXMLDocumentId", GetGBXMLDocumentId(ctx));
            writer.WriteString("energyModelType", ctx.Options.EnergyModelType.ToString());
            writer.WriteString("tier", ctx.Model.Tier.ToString());

            // The project position at the internal origin gives the rotation of the active project
            // location; its Angle, converted to degrees, becomes northAngle, or null when no
            // position is returned.
            ProjectPosition projectPosition = ctx.Document.ActiveProjectLocation.GetProjectPosition(XYZ.Zero);
            if (projectPosition is not null)
                writer.WriteNumber("northAngle", projectPosition.Angle.ToSI(UnitTypeId.Degrees));
            else writer.WriteNull("northAngle");
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteAnalyticalModel
        ///  - Spaces
        /// </summary>
        private static void ExportSpaces(Context ctx, Utf8JsonWriter writter)
        {
            // - Spaces
            writter.WritePropertyName("spaces");
            // Spaces appear in the order GetAnalyticalSpaces returns them, one object each, and a
            // model without spaces yields an empty array.
            writter.WriteStartArray();
            foreach (EnergyAnalysisSpace espace in ctx.Model.GetAnalyticalSpaces())
            {
                ExportSpace(ctx, espace, writter);
            }
            writter.WriteEndArray();
        }

        /// <summary>
        /// WriteAnalyticalSpace
        ///  - Surfaces
        /// </summary>
        private static void ExportSpace(Context ctx, EnergyAnalysisSpace space, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, space, writer);
            writer.WriteString("cadObjectUniqueId", space.CADObjectUniqueId);
            writer.WriteNumber("area", space.Area.ToSI(UnitTypeId.SquareMeters));
            writer.WriteNumber("volume", space.Volume.ToSI(UnitTypeId.CubicMeters));
            writer.WriteString("description", space.Description);
            writer.WriteString("spaceName", space.SpaceName);
            writer.WriteString("number", space.Number);

            // GetElement by unique id finds the element with that id, and the as cast turns
            // anything that is not a SpatialElement into null, so source is null when no matching
            // spatial element exists.
            SpatialElement se = ctx.Document.GetElement(space.CADObjectUniqueId) as SpatialElement;
            WriteElementReference("source", se, writer);
            // The surfaces are passed down together with this space, because ExportSurface
            // compares the space against each surface's two spaces to decide exposure.
            IList<EnergyAnalysisSurface> surfaces = space.GetAnalyticalSurfaces();

            ExportSurfaces(ctx, space, surfaces, writer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteAnalyticalSurface[]
        /// </summary>
        private static void ExportSurfaces(Context ctx, EnergyAnalysisSpace space, IList<EnergyAnalysisSurface> surfaces, Utf8JsonWriter writer)
        {
            writer.WritePropertyName("surfaces");
            writer.WriteStartArray();
            // An empty surface list still writes "surfaces": [] rather than leaving the key out.
            if (surfaces.Count > 0)
            {
                foreach (EnergyAnalysisSurface surface in surfaces)
                {
                    ExportSurface(ctx, space, surface, writer);
                }
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// WriteAnalyticalSurface
        /// </summary>
        private static void ExportSurface(Context ctx, EnergyAnalysisSpace space, EnergyAnalysisSurface surface, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, surface, writer);
            writer.WriteString("cadObjectUniqueId", surface.CADObjectUniqueId);
            writer.WriteString("cadLinkUniqueId", surface.CADLinkUniqueId);
            writer.WriteString("surfaceId", surface.SurfaceId);
            writer.WriteString("surfaceName", surface.SurfaceName);
            // surfaceType and gbXMLType come from two different enum properties, and both are
            // written by name.
            writer.WriteString("surfaceType", surface.SurfaceType.ToString());
            writer.WriteString("gbXMLType", surface.Type.ToString());
            writer.WriteNumber("width", surface.Width.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("height", surface.Height.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("azimuth", surface.Azimuth.ToSI(UnitTypeId.Degrees));
            writer.WriteNumber("tilt", surface.Tilt.ToSI(UnitTypeId.Degrees));
            // The normal is normalized but not unit-converted, because a direction has no length
            // unit; the corner point is converted to meters.
            writer.WriteXYZ("normal", surface.Normal.Normalize());
            writer.WriteXYZ("corner", surface.Corner.ToSI(UnitTypeId.Meters));

            // primarySpace and adjacentSpace are each written as a name/id reference, or as null,
            // through WriteElementReference.
            EnergyAnalysisSpace sps = surface.GetAnalyticalSpace();
            WriteElementReference("primarySpace", sps, writer);
            EnergyAnalysisSpace cps = surface.GetAdjacentAnalyticalSpace();
            WriteElementReference("adjacentSpace", cps, writer);

            EnergyAnalysisConstruction constr = surface.GetConstruction();
            WriteElementReference("construction", constr, writer);

            string exposure;
            // Exposure is derived from the two spaces. A missing space on either side, or the same
            // space on both sides, gives Exterior; two different spaces give Interior when the
            // space being exported is one of them, and Unknown otherwise. Example: primary 101 and
            // adjacent 102 give Interior when exporting 101 and Unknown when exporting 103, while
            // an adjacent of null gives Exterior.
            if (sps is null || cps is null || sps.Id == cps.Id)
                exposure = "Exterior";
            else if (space.Id == sps.Id || space.Id == cps.Id)
                exposure = "Interior";
            else exposure = "Unknown";
            writer.WriteString("exposure", exposure);

            // Polyloops are written before openings; both helpers add their own property names, so
            // swapping the calls would only change the key order inside the surface object.
            IList<Polyloop> polygons = surface.GetPolyloops();
            ExportPolygons(ctx, polygons, writer);
            IList<EnergyAnalysisOpening> openings = surface.GetAnalyticalOpenings();
            ExportOpenings(ctx, openings, writer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteAnalyticalOpenings
        /// </summary>
        private static void ExportOpenings(Context ctx, IList<EnergyAnalysisOpening> openings, Utf8JsonWriter writer)
        {
            writer.WritePropertyName("openings");
            writer.WriteStartArray();
            // Openings appear in the order this surface returns them, and a surface with none
            // yields an empty array.
            foreach (EnergyAnalysisOpening opening in openings)
            {
                ExportOpening(ctx, opening, writer);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// WriteAnalyticalOpening
        /// </summary>
        private static void ExportOpening(Context ctx, EnergyAnalysisOpening opening, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, opening, writer);
            writer.WriteString("cadObjectUniqueId", opening.CADObjectUniqueId);
            writer.WriteString("cadLinkUniqueId", opening.CADLinkUniqueId);
            writer.WriteString("openingId", opening.OpeningId);
            writer.WriteString("openingName", opening.OpeningName);
            writer.WriteString("openingType", opening.OpeningType.ToString());
            writer.WriteString("gbXMLType", opening.Type.ToString());
            writer.WriteNumber("width", opening.Width.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("height", opening.Height.ToSI(UnitTypeId.Meters));
            writer.WriteXYZ("corner", opening.Corner.ToSI(UnitTypeId.Meters));

            // The parent surface is taken from the opening itself rather than passed in, and like
            // the window type and construction it is written only as a name/id reference.
            EnergyAnalysisSurface surface = opening.GetAnalyticalSurface();
            WriteElementReference("parentSurface", surface, writer);
            // The full data for window types and constructions is written in the constructions
            // section, which gathers them from the model's openings.
            EnergyAnalysisWindowType windowType = opening.GetWindowType();
            WriteElementReference("windowType", windowType, writer);
            EnergyAnalysisConstruction construction = opening.GetConstruction();
            WriteElementReference("construction", construction, writer);

            IList<Polyloop> polygons = opening.GetPolyloops();
            ExportPolygons(ctx, polygons, writer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// WriteAnalyticalShades
        /// </summary>
        private static void ExportShades(Context ctx, Utf8JsonWriter writer)
        {
            writer.WritePropertyName("shades");
            writer.WriteStartArray();
            // Shading surfaces come from the model as a whole rather than from any space, so they
            // form their own top-level array.
            foreach (EnergyAnalysisSurface shades in ctx.Model.GetAnalyticalShadingSurfaces())
            {
                ExportShade(ctx, shades, writer);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// WriteAnalyticalShade
        /// </summary>
        private static void ExportShade(Context ctx, EnergyAnalysisSurface shade, Utf8JsonWriter writer)
        {
            // A shade gets the same keys as a space surface, except exposure and openings.
            writer.WriteStartObject();
            WriteElementProperties(ctx, shade, writer);
            writer.WriteString("cadObjectUniqueId", shade.CADObjectUniqueId);
            writer.WriteString("cadLinkUniqueId", shade.CADLinkUniqueId);
            writer.WriteString("surfaceId", shade.SurfaceId);
            writer.WriteString("surfaceName", shade.SurfaceName);
            writer.WriteString("surfaceType", shade.SurfaceType.ToString());
            writer.WriteString("gbXMLType", shade.Type.ToString());
            writer.WriteNumber("width", shade.Width.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("height", shade.Height.ToSI(UnitTypeId.Meters));
            writer.WriteNumber("azimuth", shade.Azimuth.ToSI(UnitTypeId.Degrees));
            writer.WriteNumber("tilt", shade.Tilt.ToSI(UnitTypeId.Degrees));
            writer.WriteXYZ("normal", shade.Normal.Normalize());
            writer.WriteXYZ("corner", shade.Corner.ToSI(UnitTypeId.Meters));

            // The shade's spaces are still written as references, which become null when the shade
            // has no primary or adjacent space.
            EnergyAnalysisSpace sps = shade.GetAnalyticalSpace();
            WriteElementReference("primarySpace", sps, writer);
            EnergyAnalysisSpace cps = shade.GetAdjacentAnalyticalSpace();
            WriteElementReference("adjacentSpace", cps, writer);

            EnergyAnalysisConstruction construction = shade.GetConstruction();
            WriteElementReference("construction", construction, writer);

            IList<Polyloop> polygons = shade.GetPolyloops();
            ExportPolygons(ctx, polygons, writer);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes the energy analysis polygons to the json serializer
        /// </summary>
        private static void ExportPolygons(Context ctx, IList<Polyloop> polygons, Utf8JsonWriter writer)
        {
            // Each polyloop becomes an object with its area in square meters, its centroid in
            // meters, a normalized direction and its points.
            writer.WritePropertyName("polyloops");
            writer.WriteStartArray();
            foreach (Polyloop polygon in polygons)
            {
                writer.WriteStartObject();
                writer.WriteNumber("area", polygon.ComputeArea().ToSI(UnitTypeId.SquareMeters));
                writer.WriteXYZ("centroid", polygon.Centroid.ToSI(UnitTypeId.Meters));
                writer.WriteXYZ("direction", polygon.Direction.Normalize());
                IList<XYZ> points = polygon.GetPoints();
                // The property name must be written here because ExportPoints starts a bare array;
                // with the writer's default validation, starting an array inside an object without
                // a preceding name throws InvalidOperationException.
                writer.WritePropertyName("points");
                ExportPoints(ctx, points, writer);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// This writes the polygon points to the json serializer
        /// </summary>
        private static void ExportPoints(Context ctx, IList<XYZ> points, Utf8JsonWriter writer)
        {
            writer.WriteStartArray();
            foreach (XYZ point in points)
            {
                // Each point is converted to meters first and written as an explicit x/y/z object,
                // in the order GetPoints returns.
                XYZ meters = point.ToSI(UnitTypeId.Meters);
                writer.WriteStartObject();
                writer.WriteNumber("x", meters.X);
                writer.WriteNumber("y", meters.Y);
                writer.WriteNumber("z", meters.Z);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// This writes the energy analysis constructions, materials and window types to the json serializer
        /// </summary>
        private static void ExportConstructions(Context ctx, Utf8JsonWriter writer)
        {
            // Three dictionaries keyed by ElementId hold each construction, window type and
            // material once; TryAdd keeps the first element for an id and ignores later duplicates
            // without throwing.
            var constructions = new Dictionary<ElementId, EnergyAnalysisConstruction>();
            var windowTypes = new Dictionary<ElementId, EnergyAnalysisWindowType>();
            var materials = new Dictionary<ElementId, EnergyAnalysisMaterial>();

            // Window types are gathered only from openings, while constructions come from
            // openings, surfaces and shading surfaces, so the opaque list below can include
            // constructions found on openings.
            foreach (EnergyAnalysisOpening opening in ctx.Model.GetAnalyticalOpenings())
            {
                EnergyAnalysisConstruction construction = opening.GetConstruction();
                if (construction is not null)
                    constructions.TryAdd(construction.Id, construction);
                EnergyAnalysisWindowType winType = opening.GetWindowType();
                if (winType is not null)
                    windowTypes.TryAdd(winType.Id, winType);
            }
            foreach (EnergyAnalysisSurface surface in ctx.Model.GetAnalyticalSurfaces())
            {
                EnergyAnalysisConstruction construction = surface.GetConstruction();
                if (construction is not null)
                    constructions.TryAdd(construction.Id, construction);
            }
            foreach (EnergyAnalysisSurface surface in ctx.Model.GetAnalyticalShadingSurfaces())
            {
                EnergyAnalysisConstruction construction = surface.GetConstruction();
                if (construction is not null)
                    constructions.TryAdd(construction.Id, construction);
            }

            // Materials are found only through the collected constructions' material ids; ids that
            // do not resolve to an EnergyAnalysisMaterial are skipped here, though they can still
            // appear as layers in ExportOpaqueConstruction.
            foreach (EnergyAnalysisConstruction construction in constructions.Values)
            {
                foreach (ElementId elementId in construction.GetMaterialIds())
                {
                    EnergyAnalysisMaterial material = ctx.Document.GetElement(elementId) as EnergyAnalysisMaterial;
                    if (material is not null)
                        materials.TryAdd(material.Id, material);
                }
            }

            // The section is one object holding glazed, opaque and materials arrays; each array is
            // written even when its dictionary is empty, giving [].
            writer.WritePropertyName("constructions");
            writer.WriteStartObject();
            writer.WritePropertyName("glazed");
            writer.WriteStartArray();
            foreach (EnergyAnalysisWindowType windowType in windowTypes.Values)
            {
                ExportGlazedConstruction(ctx, windowType, writer);
            }
            writer.WriteEndArray();
            writer.WritePropertyName("opaque");
            writer.WriteStartArray();
            foreach (EnergyAnalysisConstruction construction in constructions.Values)
            {
                ExportOpaqueConstruction(ctx, construction, writer);
            }
            writer.WriteEndArray();
            writer.WritePropertyName("materials");
            writer.WriteStartArray(); // materials
            foreach (EnergyAnalysisMaterial material in materials.Values)
            {
                ExportMaterial(ctx, material, writer);
            }
            writer.WriteEndArray(); // materials
            writer.WriteEndObject(); // constructions
        }

        /// <summary>
        /// WriteAnalyticalConstruction
        ///  - AnalyticalMaterials
        /// </summary>
        private static void ExportOpaqueConstruction(Context ctx, EnergyAnalysisConstruction construction, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, construction, writer);
            writer.WriteString("constructionName", construction.ConstructionName);
            writer.WriteString("description", construction.Description);
            // The coefficient, resistance and mass are converted to SI thermal units;
            // thermalResistance is the construction's stored value and is not recomputed from its
            // layers.
            writer.WriteNumber("heatTransferCoefficient", construction.HeatTransferCoefficient.ToSI(UnitTypeId.WattsPerSquareMeterKelvin));
            writer.WriteNumber("thermalResistance", construction.ThermalResistance.ToSI(UnitTypeId.SquareMeterKelvinsPerWatt));
            writer.WriteNumber("thermalMass", construction.ThermalMass.ToSI(UnitTypeId.KilojoulesPerSquareMeterKelvin));

            // Layers follow the order GetMaterialIds returns; ids whose element cannot be found
            // are dropped, so the array can be shorter than the id list.
            IList<ElementId> materialIds = construction.GetMaterialIds();
            writer.WritePropertyName("layers");
            writer.WriteStartArray();
            foreach (ElementId elementId in materialIds)
            {
                Element e = ctx.Document.GetElement(elementId);
                if (e is not null)
                {
                    // It should be an EnergyAnalysisMaterial, but just in case it's not we write it from the Element class
                    writer.WriteStartObject();
                    // Layer entries use a reduced key set that leaves out exportId.
                    writer.WriteString("name", e.Name);
                    writer.WriteString("id", e.Id.ToString());
                    writer.WriteString("uniqueId", e.UniqueId);
                    writer.WriteEndObject();
                }
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes the glazed construction to the json serializer
        /// </summary>
        private static void ExportGlazedConstruction(Context ctx, EnergyAnalysisWindowType windowType, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, windowType, writer);
            writer.WriteString("windowTypeName", windowType.WindowTypeName);
            writer.WriteString("description", windowType.Description);
            // Only the heat transfer coefficient is converted; solarHeatGainCoefficient and
            // transmittance are written unchanged as plain numbers.
            writer.WriteNumber("heatTransferCoefficient", windowType.HeatTransferCoefficient.ToSI(UnitTypeId.WattsPerSquareMeterKelvin));
            writer.WriteNumber("solarHeatGainCoefficient", windowType.SolarHeatGainCoefficient);
            writer.WriteNumber("transmittance", windowType.Transmittance);
            IDictionary<double, double> solarHeatGainCoefficientsForSolarIndicientAngles = windowType.GetSolarHeatGainCoefficientsForSolarIndicientAngles();
            // A null or empty angle table writes the property as null rather than as an empty
            // object.
            if (solarHeatGainCoefficientsForSolarIndicientAngles is not null && solarHeatGainCoefficientsForSolarIndicientAngles.Count > 0)
            {
                writer.WritePropertyName("solarHeatGainCoefficientsForSolarIndicientAngles");
                writer.WriteStartObject();
                foreach (KeyValuePair<double, double> kvp in solarHeatGainCoefficientsForSolarIndicientAngles)
                {
                    // Each angle key becomes a property name through double.ToString; for example,
                    // key 30 with coefficient 0.4 gives "30": 0.4.
                    writer.WriteNumber(kvp.Key.ToString(), kvp.Value);
                }
                writer.WriteEndObject();
            }
            else
                writer.WriteNull("solarHeatGainCoefficientsForSolarIndicientAngles");
            writer.WriteEndObject();
        }

        /// <summary>
        /// This writes the material to the json serializer
        /// </summary>
        private static void ExportMaterial(Context ctx, EnergyAnalysisMaterial material, Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            WriteElementProperties(ctx, material, writer);
            writer.WriteString("materialName", material.MaterialName);
            writer.WriteString("description", material.Description);
            // Specific heat, density, conductivity and resistance are converted to SI units with
            // ToSI.
            writer.WriteNumber("specificHeatCapacity", material.SpecificHeatCapacity.ToSI(UnitTypeId.JoulesPerKilogramDegreeCelsius));
            writer.WriteNumber("density", material.Density.ToSI(UnitTypeId.KilogramsPerCubicMeter));
            // thermalResistivity = 1 / thermalConductivity
            writer.WriteNumber("thermalConductivity", material.ThermalConductivity.ToSI(UnitTypeId.WattsPerMeterKelvin));
            // thermal resistance is thickness * thermalResistivity
            writer.WriteNumber("thermalResistance", material.ThermalResistance.ToSI(UnitTypeId.SquareMeterKelvinsPerWatt));
            // Every other length in this file goes out in meters, but thickness is written in
            // millimeters, so a 0.2 m layer appears as 200.
            writer.WriteNumber("thickness", material.Thickness.ToSI(UnitTypeId.Millimeters)); // Millimeters are the default display unit for the Thickness in the FormatOptions
            writer.WriteEndObject();
        }
    }
}
