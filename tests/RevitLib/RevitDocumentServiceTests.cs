/*
 * Checks RevitDocumentService's document info and save-as against the session's active document. A
 * successful save overwrites an existing file, and the document then takes the file's name and
 * path. Each failure gives its own error type and leaves both the document and the existing file
 * untouched; only a failed save operation logs an error. With no document open, every info field
 * is empty.
 */
using Contracts.Revit;
using RevitLib.Services;
using Tests.MteLib;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.RevitLib;

/// <summary>Document info and the welcome page's save-as, on the session's active document.</summary>
public sealed class RevitDocumentServiceTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("revit-docs-").FullName;
    /// <summary>
    /// The log is recorded so the tests can check which failures write an Error line.
    /// </summary>
    private readonly RecordingLogService _log = new();

    public void Dispose() => Directory.Delete(_dir, true);

    private RevitDocumentService Service() => new(_log.GetLoggerForTag("Revit"));

    [Fact]
    public async Task SaveWritesTheCopyOverAnEarlierFileAndTheDocumentTakesItsPath()
    {
        var document = TwoSpaces("Project1");
        Open(document);
        using var service = Service();
        var path = Path.Combine(_dir, "house.rvt");
        // A file with known content shows whether the save wrote over it.
        File.WriteAllText(path, "earlier");
        // Before saving, the name is the document title and the path is empty.
        Assert.Equal(new DocumentInfo(document.CreationGUID.ToString(), "Project1", ""), await service.GetDocumentInfoAsync());

        Assert.Equal(new SaveAsResult(true), await service.SaveAsToPathAsync(path, true));

        Assert.NotEqual("earlier", File.ReadAllText(path));
        // After saving, the name is the file name without its extension.
        Assert.Equal(new DocumentInfo(document.CreationGUID.ToString(), "house", path), await service.GetDocumentInfoAsync());
    }

    [Theory]
    [InlineData(true, "house.rvt", SaveAsErrorType.FileAlreadyExists)]
    [InlineData(true, " ", SaveAsErrorType.InvalidFilePath)]
    [InlineData(true, "missing/house.rvt", SaveAsErrorType.SaveOperationFailed)]
    [InlineData(false, "other.rvt", SaveAsErrorType.NoActiveDocument)]
    public async Task SaveFailuresLeaveTheDocumentWhereItWas(bool withDocument, string name, SaveAsErrorType error)
    {
        var document = withDocument ? TwoSpaces("Project1") : null;
        Open(document);
        using var service = Service();
        File.WriteAllText(Path.Combine(_dir, "house.rvt"), "earlier");

        // A blank name is passed unchanged to give InvalidFilePath. The overwrite flag is left
        // out, so the existing house.rvt gives FileAlreadyExists, and a save into the missing
        // subdirectory fails.
        Assert.Equal(new SaveAsResult(false, error), await service.SaveAsToPathAsync(name.Trim().Length == 0 ? name : Path.Combine(_dir, name)));

        Assert.Equal(withDocument ? "Project1" : "", (await service.GetDocumentInfoAsync()).Name);
        Assert.Equal("earlier", File.ReadAllText(Path.Combine(_dir, "house.rvt")));
        // Only SaveOperationFailed writes an Error line to the log.
        Assert.Equal(error == SaveAsErrorType.SaveOperationFailed, _log.Lines.Any(l => l.Level == "Error"));
    }

    [Fact]
    public async Task WithoutADocumentTheInfoIsEmpty()
    {
        Open(null);
        using var service = Service();

        Assert.Equal(new DocumentInfo("", "", ""), await service.GetDocumentInfoAsync());
    }
}
