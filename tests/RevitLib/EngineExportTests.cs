/*
 * Sends the generated two-space model through the MTE engine. One test saves the document, then
 * exports the common data model file beside it. The other saves an engine project database and
 * checks that metrics read from the document and from that database match. The "Mte" collection
 * shares an MteFixture. The constructor fails every test, with the fixture's error as the message,
 * if the engine did not start.
 */
using Contracts.Shared;
using MteLib.Services;
using RevitLib.Services;
using Tests.MteLib;
using UtilityLib.Diagnostics;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.RevitLib;

/// <summary>The generated model through the engine: the export step's .cdm, and the metrics of both sides.</summary>
[Collection("Mte")]
public sealed class EngineExportTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("revit-engine-").FullName;

    public EngineExportTests(MteFixture mte) => Assert.True(mte.Result, mte.Error);

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// Runs the generate step, then produces the shared model from the session's active document.
    /// </summary>
    private static async Task<Model> Export(Autodesk.Revit.UI.UIApplication uiApp)
    {
        await EamSharedModelProducerTests.Generate(uiApp);
        using var producer = new EamSharedModelProducer(uiApp.ActiveUIDocument!.Document);
        return await producer.ExportModelAsync();
    }

    [Fact]
    public async Task TheCdmIsWrittenBesideTheSavedCopy()
    {
        var uiApp = Open(TwoSpaces());
        using var documents = new RevitDocumentService(new RecordingLogService().GetLoggerForTag("Revit"));
        var model = await Export(uiApp);
        // The copy is saved over any existing file, so the document info then reports this path.
        // Changing its extension gives the house.cdm path checked below.
        Assert.True((await documents.SaveAsToPathAsync(Path.Combine(_dir, "house.rvt"), true)).Success);
        using var consumer = new MteSharedModelConsumer();

        Assert.True(await consumer.ImportModelAsync(model));
        var cdm = Path.ChangeExtension((await documents.GetDocumentInfoAsync()).Path, ".cdm");
        Assert.True(await consumer.ExportCommonDataModelAsync(cdm));

        Assert.Equal(Path.Combine(_dir, "house.cdm"), cdm);
        // A space line is tab-separated: "space", the space Guid, the number and name, and
        // "standard".
        Assert.Contains($"space\t{model.Buildings[0].Spaces[1].Guid}\t2 Store\tstandard", File.ReadAllText(cdm));
    }

    [Fact]
    public async Task EamAndEngineMetricsOfOneModelAgree()
    {
        var document = TwoSpaces();
        var model = await Export(Open(document));
        // The consumer is disposed before the metrics are read from house.db.
        using (var consumer = new MteSharedModelConsumer())
        {
            Assert.True(consumer.ImportModel(model));
            Assert.True(consumer.SaveProjectDatabase(Path.Combine(_dir, "house.db")));
        }
        // EAM metrics come from the document itself, and MTE metrics come from the saved database
        // file.
        var eam = EamMetrics.Extract(document)!;
        var mte = MteMetrics.Extract(Path.Combine(_dir, "house.db"))!;
        var csv = Path.Combine(_dir, "compare.csv");

        ModelGeometryMetricsExporter.WriteComparisonCsv(eam, mte, csv);

        Assert.Equal(["1 Office", "2 Store"], eam.Spaces.Select(s => s.Name));
        // For the office: volume 4×3×2.5 = 30, floor 4×3 = 12, and exterior walls 10 + 10 + 7.5 =
        // 27.5 with the window area still included. Openings are 1.5×1.2 = 1.8, and the interior
        // wall is 3×2.5 = 7.5.
        Assert.Equal((30, 12, 27.5, 1.8, 7.5), (Math.Round(eam.Spaces[0].Volume, 9), Math.Round(eam.Spaces[0].FloorArea, 9),
            Math.Round(eam.Spaces[0].ExtWallArea, 9), Math.Round(eam.Spaces[0].ExtOpeningsArea, 9), Math.Round(eam.Spaces[0].IntWallsArea, 9)));
        var rows = File.ReadAllLines(csv);
        Assert.Contains(rows, r => r.StartsWith("1 Office,"));
        Assert.Contains(rows, r => r.StartsWith("2 Store,"));
        // Every third value of a space row is a difference, MTE minus EAM.
        Assert.All(rows.Where(r => r.StartsWith("1 ") || r.StartsWith("2 ")),
            r => Assert.All(r.Split(',').Skip(3).Where((_, i) => i % 3 == 0), d => Assert.Equal(0, Math.Round(double.Parse(d, System.Globalization.CultureInfo.InvariantCulture), 6))));
    }
}
