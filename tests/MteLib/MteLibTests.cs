/*
 * Tests MteLib against the native engine. Every test shares the one MteFixture through the "Mte"
 * collection, so each test reads the two Init results the fixture recorded. Models come from
 * SharedModels and are imported with MteSharedModelConsumer. They are then written with
 * SaveProjectDatabase or ExportCommonDataModel, and databases are read back through
 * MteMetrics.Extract. Each test writes into its own temporary folder.
 */
using Contracts.Shared;
using MteLib;
using MteLib.Services;
using Xunit;
using static Tests.MteLib.SharedModels;

namespace Tests.MteLib;

/// <summary>
/// Init runs once per process, so these tests rely on the fixture's recorded outcomes and never
/// call Init themselves.
/// </summary>
[Collection("Mte")]
public sealed class MteLibTests : IDisposable
{
    private readonly MteFixture _mte;
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh folder, and Dispose
    /// deletes it with everything written into it.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory("mte-tests-").FullName;

    public MteLibTests(MteFixture mte) => _mte = mte;

    public void Dispose() => Directory.Delete(_dir, true);

    private string PathOf(string name) => Path.Combine(_dir, name);

    [Fact]
    public void InitFindsTheEngineAndItsDataFolderAndReportsAMissingOne()
    {
        // The first Init looked in a folder holding only the engine library, so it has to fail and
        // name that folder.
        Assert.False(_mte.NoDataResult);
        Assert.Contains("MTE data folder not found: " + _mte.NoDataFolder, _mte.NoDataError);

        // The error text is passed as the failure message, so a failed load shows its reason; the
        // data folder has to be mte_data beside the engine.
        Assert.True(_mte.Result, _mte.Error);
        Assert.Equal("", _mte.Error);
        Assert.True(MteConfig.Initialised);
        Assert.Equal(Path.Combine(AppContext.BaseDirectory, "runtimes", "win-x64", "native", "mte_data"), MteConfig.DataFolder);
    }

    [Fact]
    public void MteVersionStringIsTheEngineVersion()
    {
        // The version must be three dot-separated numbers and match the engine's own constant.
        Assert.Matches(@"^\d+\.\d+\.\d+$", MteFunctions.MteVersionString);
        Assert.Equal(ixrarix.mte_csharp.MTE_VERSION_TEXT, MteFunctions.MteVersionString);
    }

    [Fact]
    public void EngineLogLinesReachTheMteLoggerWithTheirSeverity()
    {
        // Two points give a surface with no area; the import still reports true, and the engine
        // logs a "Skipped surface" warning.
        var line = Loop(0, 0, 0, 1, 0, 0);
        using (var consumer = new MteSharedModelConsumer())
            Assert.True(consumer.ImportModel(TwoSpaces(new Surface("g", "line", SurfaceType.Wall, Poly(line), [], Properties.Empty))));
        // A text file is no database, so Extract gives null and the engine logs an error.
        File.WriteAllText(PathOf("not.db"), "not a project");
        Assert.Null(MteMetrics.Extract(PathOf("not.db")));

        var mte = _mte.Log.Lines.Where(l => l.Tag == "MTE").ToList();
        Assert.Contains(("MTE", "Info", "Data folder set to " + MteConfig.DataFolder), mte);
        Assert.Contains(mte, l => l.Level == "Warning" && l.Message.StartsWith("Skipped surface"));
        Assert.Contains(mte, l => l.Level == "Error" && l.Message.StartsWith("Not a project database"));
        Assert.DoesNotContain(mte, l => l.Message == "Project created"); // Debug lies below the Info threshold
    }

    [Theory]
    [InlineData("job.cdm", true)]
    [InlineData("job.txt", false)]
    public void ExportCommonDataModelWritesTheCdmNamedAfterThePath(string name, bool written)
    {
        using var consumer = new MteSharedModelConsumer();
        Assert.True(consumer.ImportModel(TwoSpaces()));

        // Only a .cdm path is written; job.txt is refused outright.
        Assert.Equal(written, consumer.ExportCommonDataModel(PathOf(name)));

        // Checking job.cdm in both cases shows that a refused path is not rewritten to the .cdm
        // extension.
        Assert.Equal(written, File.Exists(PathOf("job.cdm")));
        if (written)
        {
            var cdm = File.ReadAllText(PathOf("job.cdm"));
            // Conditioned spaces export as standard and unconditioned ones as void.
            Assert.Contains("space\tguid-A\tA\tstandard", cdm);
            Assert.Contains("space\tguid-B\tB\tvoid", cdm);
            Assert.DoesNotContain("Overhang", cdm); // shading is left out
        }
    }

    [Fact]
    public void SavedDatabaseReadsBackWithTheAreasOfItsPolygons()
    {
        using (var consumer = new MteSharedModelConsumer())
        {
            Assert.True(consumer.ImportModel(TwoSpaces()));
            Assert.True(consumer.SaveProjectDatabase(PathOf("job.db")));
            // The database is saved only under .db; a .mte path is refused.
            Assert.False(consumer.SaveProjectDatabase(PathOf("job.mte")));
        }

        var metrics = MteMetrics.Extract(PathOf("job.db"));

        Assert.NotNull(metrics);
        // Rounding to nine places absorbs floating-point error in the computed areas.
        static double[] Values(SpaceMetrics s) => new[] { s.Volume, s.FloorArea, s.ExtWallArea, s.ExtFloorArea, s.ExtRoofArea,
            s.ExtOpeningsArea, s.IntOpeningsArea, s.IntWallsArea, s.IntFloorsArea, s.CeilingsArea }.Select(v => Math.Round(v, 9)).ToArray();
        Assert.Equal(["A", "B"], metrics.Spaces.Select(s => s.Name));
        // A is 4×3×2.5, giving volume 30 and floor 12; south 10, north 10 and west 7.5 make 27.5
        // of exterior wall, and the shared east wall's 7.5 counts as interior; window 1.5×1.2=1.8,
        // air opening 1×2=2.
        Assert.Equal([30, 12, 27.5, 12, 12, 1.8, 2, 7.5, 0, 0], Values(metrics.Spaces[0]));
        // B is 3×3×2.5, giving 22.5 and 9; its south, north and east walls are 7.5 each, and the
        // wall shared with A is 7.5 interior.
        Assert.Equal([22.5, 9, 22.5, 9, 9, 0, 0, 7.5, 0, 0], Values(metrics.Spaces[1]));
        Assert.Equal(["Overhang", "Terrain"], metrics.ShadingSurfaces.Select(s => s.Name));
        // The overhang is 2×1 less the 0.5×0.5 hole, so 1.75; the terrain is 1 flat plus a 1-wide
        // strip sqrt(2²+0.5²) long.
        Assert.Equal([1.75, Math.Round(1 + Math.Sqrt(4.25), 9)], metrics.ShadingSurfaces.Select(s => Math.Round(s.Area, 9)));
    }

    [Fact]
    public void ExtractOfAMissingFileIsNull()
    {
        Assert.Null(MteMetrics.Extract(PathOf("missing.db")));
    }

    [Fact]
    public void AnUnmappedSpaceTypeThrows()
    {
        using var consumer = new MteSharedModelConsumer();

        // The Unknown space type has no mapping, so the import throws instead of returning false.
        Assert.Throws<MteException>(() => consumer.ImportModel(Build([Box("U", SpaceType.Unknown, 0, 1, 1, 1)], [])));
    }

    [Fact]
    public void ImportingTwiceReplacesTheFirstModel()
    {
        using (var consumer = new MteSharedModelConsumer())
        {
            Assert.True(consumer.ImportModel(TwoSpaces()));
            Assert.True(consumer.ImportModel(Build([Box("C", SpaceType.Neutral, 0, 2, 2, 3)], [])));
            Assert.True(consumer.SaveProjectDatabase(PathOf("second.db")));
        }

        var metrics = MteMetrics.Extract(PathOf("second.db"));

        // Only C remains, 2×2×3=12, with no shading, since the second model has no shades.
        Assert.Equal(["C"], metrics!.Spaces.Select(s => s.Name));
        Assert.Equal(12, metrics.Spaces[0].Volume, 9);
        Assert.Empty(metrics.ShadingSurfaces);
    }
}
