/*
 * Checks EamSummary.Write, which writes a document's generated energy model to a JSON file with
 * values in SI units. The first test generates the two-space model and reads the file back. The
 * second shows that Write returns false and creates no file when there is no model or the path is
 * empty. Each test gets its own temporary directory, and Dispose deletes it with everything
 * inside.
 */
using System.Text.Json;
using RevitLib.Services;
using Xunit;
using static Tests.RevitLib.TestDocuments;

namespace Tests.RevitLib;

public sealed class EamSummaryTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh directory.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("revit-summary-").FullName;

    public void Dispose() => Directory.Delete(_dir, true);

    [Fact]
    public async Task WriteGivesTheModelItsSpacesSurfacesOpeningsAndShadesInSI()
    {
        var document = TwoSpaces();
        await EamSharedModelProducerTests.Generate(Open(document));
        var file = Path.Combine(_dir, "eam.json");
        // The core offset is set in feet; 10 ft × 0.3048 gives the 3.048 m checked below.
        Autodesk.Revit.DB.Analysis.EnergyDataSettings.GetFromDocument(document).CoreOffset = 10;

        Assert.True(EamSummary.Write(document, file));

        using var json = JsonDocument.Parse(File.ReadAllText(file));
        var root = json.RootElement;
        // Both the top-level property names and their order are fixed.
        Assert.Equal(["settings", "location", "model", "spaces", "shades", "constructions"], root.EnumerateObject().Select(p => p.Name));
        // An elevation of 3.0 is Level 1, the ground plane, at 3 m.
        Assert.Equal(("OST_MEPSpaces", 3.0), (root.GetProperty("settings").GetProperty("exportCategory").GetString(),
            Math.Round(root.GetProperty("settings").GetProperty("elevation").GetDouble(), 9)));
        Assert.Equal(3.048, root.GetProperty("settings").GetProperty("coreOffset").GetDouble(), 9);
        var spaces = root.GetProperty("spaces").EnumerateArray().ToList();
        Assert.Equal(["Office", "Store"], spaces.Select(s => s.GetProperty("source").GetProperty("name").GetString()));
        // The office volume is 4 × 3 × 2.5 = 30 m³.
        Assert.Equal(30, spaces[0].GetProperty("volume").GetDouble(), 9);
        var surfaces = spaces[0].GetProperty("surfaces").EnumerateArray().ToList();
        // Exactly one of the office's six surfaces is interior; the other five are exterior.
        Assert.Equal(["Exterior", "Exterior", "Exterior", "Interior", "Exterior", "Exterior"], surfaces.Select(s => s.GetProperty("exposure").GetString()));
        var window = Assert.Single(surfaces.SelectMany(s => s.GetProperty("openings").EnumerateArray()));
        // The window area is 1.5 × 1.2 = 1.8 m².
        Assert.Equal(("FixedWindow", 1.8), (window.GetProperty("gbXMLType").GetString(),
            Math.Round(window.GetProperty("polyloops")[0].GetProperty("area").GetDouble(), 9)));
        Assert.Equal("Interior", spaces[1].GetProperty("surfaces").EnumerateArray().Single(s => s.GetProperty("gbXMLType").GetString() == "InteriorWall").GetProperty("exposure").GetString());
        Assert.Equal("Canopy", Assert.Single(root.GetProperty("shades").EnumerateArray()).GetProperty("name").GetString());
    }

    [Fact]
    public void WriteWithoutAModelOrAPathWritesNothing()
    {
        var file = Path.Combine(_dir, "eam.json");

        // TwoSpaces has never been through the generate step, so there is no model to write.
        Assert.False(EamSummary.Write(TwoSpaces(), file));
        Assert.False(EamSummary.Write(TwoSpaces(), ""));
        // Neither failed call left a file behind.
        Assert.False(File.Exists(file));
    }
}
