/*
 * Runs the EAM generation and model export wizard steps against real services on documents from
 * TestDocuments, and checks each step's IsCompleted and the UI log it leaves. The collection
 * fixture must have loaded MTE, and each test works in its own temp folder, removed on disposal.
 */
using MteLib.Services;
using RevitLib.Services;
using Tests.MteLib;
using WpfUiLib.classes;
using WpfUiLib.viewModels.wizardSteps;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.WpfUiLib;

/// <summary>
/// The generate and export steps on a stand-in document, through the services Helper.CreateDialog
/// builds, each started by its Start command as the wizard starts it.
/// </summary>
[Collection("Mte")]
public sealed class EngineStepTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("wpf-steps-").FullName;
    /// <summary>
    /// One internal log that drops everything supplies the tagged loggers the services need.
    /// </summary>
    private readonly NullInternalLog _internal = new();

    public EngineStepTests(MteFixture mte) => Assert.True(mte.Result, mte.Error);

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public async Task GenerateThenExportCompleteAndWriteTheCdmBesideTheSavedCopy()
    {
        var uiApp = Open(TwoSpaces());
        var log = NullInternalLog.NewUiLog();
        using var documents = new RevitDocumentService(_internal.GetLoggerForTag("Revit"));
        using var eam = new EamService(uiApp, _internal.GetLoggerForTag("Revit"));
        using var producer = new EamSharedModelProducer(uiApp.ActiveUIDocument!.Document);
        using var consumer = new MteSharedModelConsumer();
        // The welcome page's "Save Copy and Start" gives the document its path before the wizard runs.
        var saved = Path.Combine(_dir, "house.rvt");
        // Saving with overwrite gives the document a path in the temp folder, which the export
        // then uses for its output.
        Assert.True((await documents.SaveAsToPathAsync(saved, true)).Success);
        var generate = new GenerateEamStepViewModel(log, eam);
        var export = new ExportModelStepViewModel(documents, producer, consumer, log);

        await generate.StartCommand.ExecuteAsync(null);
        // The UI log's messages become the failure text, so a failed step shows why.
        Assert.True(generate.IsCompleted, string.Join("\n", log.Messages()));
        await export.StartCommand.ExecuteAsync(null);

        // The CDM takes the saved copy's name with a .cdm extension, in the same folder.
        var cdm = Path.Combine(_dir, "house.cdm");
        Assert.True(export.IsCompleted, string.Join("\n", log.Messages()));
        Assert.Equal(cdm, export.ExportPath);
        Assert.True(File.Exists(cdm));
        Assert.Equal((LogLevel.Success, $"Exported to {cdm}."), (log.Last().LogLevel, log.Last().Message));
    }

    [Fact]
    public async Task GenerateOnADocumentWithoutSpacesDoesNotComplete()
    {
        var uiApp = Open(Empty());
        var log = NullInternalLog.NewUiLog();
        using var eam = new EamService(uiApp, _internal.GetLoggerForTag("Revit"));
        // IsCompleted starts true, so the assertion shows that a failed run clears it.
        var generate = new GenerateEamStepViewModel(log, eam) { IsCompleted = true };

        await generate.StartCommand.ExecuteAsync(null);

        Assert.False(generate.IsCompleted);
        Assert.Equal((LogLevel.Error, "Failed to generate Energy Analytical Model."), (log.Last().LogLevel, log.Last().Message));
    }
}
