using System.Collections.Concurrent;
using Contracts.Logging;
using Contracts.Shared;
using MteLib;
using Xunit;

namespace Tests.MteLib;

/// <summary>Records every log line with its logger's tag and level.</summary>
public sealed class RecordingLogService : ILogService
{
    public ConcurrentQueue<(string Tag, string Level, string Message)> Lines { get; } = new();

    public ILogger GetLoggerForTag(string tag) => new Logger(tag, Lines);
    public string GetSinkLocation() => "";

    private sealed record Logger(string Tag, ConcurrentQueue<(string, string, string)> Lines) : ILogger
    {
        public void LogInfo(string message) => Lines.Enqueue((Tag, "Info", message));
        public void LogSuccess(string message) => Lines.Enqueue((Tag, "Success", message));
        public void LogWarning(string message) => Lines.Enqueue((Tag, "Warning", message));
        public void LogError(string message) => Lines.Enqueue((Tag, "Error", message));
    }
}

/// <summary>
/// NativeBootstrapper.Init runs once per process, so the fixture makes both calls the tests look
/// at: first through the IXRARIX_REVIT_MTE_PATH override at a folder holding the engine but no data
/// folder, then as RaltaVexCommand does, which finds runtimes/win-x64/native beside the assemblies.
/// </summary>
public sealed class MteFixture
{
    public RecordingLogService Log { get; } = new();
    public string NoDataFolder { get; }
    public bool NoDataResult { get; }
    public string NoDataError { get; }
    public bool Result { get; }
    public string Error { get; }

    public MteFixture()
    {
        var temp = Directory.CreateTempSubdirectory("mte-nodata-").FullName;
        NoDataFolder = Path.Combine(temp, "native");
        Directory.CreateDirectory(NoDataFolder);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "runtimes", "win-x64", "native", "mte_csharp.dll"), Path.Combine(NoDataFolder, "mte_csharp.dll"));
        Environment.SetEnvironmentVariable("IXRARIX_REVIT_MTE_PATH", NoDataFolder);
        try
        {
            NoDataResult = NativeBootstrapper.Init("", out var error, Log);
            NoDataError = error;
        }
        finally
        {
            Environment.SetEnvironmentVariable("IXRARIX_REVIT_MTE_PATH", null);
            Directory.Delete(temp, true);
        }
        Result = NativeBootstrapper.Init("", out var error2, Log);
        Error = error2;
    }
}

[CollectionDefinition("Mte")]
public sealed class MteCollection : ICollectionFixture<MteFixture>
{
}

/// <summary>A small shared model: two boxes sharing a wall, a window, an air opening and two shades.</summary>
public static class SharedModels
{
    public static PolyLoop Loop(params double[] c) =>
        new(Enumerable.Range(0, c.Length / 3).Select(i => new Vector3(c[3 * i], c[3 * i + 1], c[3 * i + 2])).ToList());

    public static Polygon Poly(PolyLoop outline, params PolyLoop[] holes) => new(outline, holes.ToList());

    static Surface Surf(SurfaceType type, PolyLoop loop, params Opening[] openings) =>
        new(Guid.NewGuid().ToString(), "surface", type, Poly(loop), openings.ToList(), Properties.Empty);

    public static Opening Open(OpeningType type, PolyLoop loop) =>
        new(Guid.NewGuid().ToString(), "opening", type, Poly(loop), Properties.Empty);

    /// <summary>The box [x0,x1]×[0,y1]×[0,z1], its polygons facing out.</summary>
    public static Space Box(string name, SpaceType type, double x0, double x1, double y1, double z1,
                            Opening[]? south = null, Opening[]? east = null, params Surface[] extra) =>
        new("guid-" + name, name, type, new List<Surface>
        {
            Surf(SurfaceType.Floor, Loop(x0, 0, 0, x0, y1, 0, x1, y1, 0, x1, 0, 0)),
            Surf(SurfaceType.Ceiling, Loop(x0, 0, z1, x1, 0, z1, x1, y1, z1, x0, y1, z1)),
            Surf(SurfaceType.Wall, Loop(x0, 0, 0, x1, 0, 0, x1, 0, z1, x0, 0, z1), south ?? []),
            Surf(SurfaceType.Wall, Loop(x1, y1, 0, x0, y1, 0, x0, y1, z1, x1, y1, z1)),
            Surf(SurfaceType.Wall, Loop(x0, y1, 0, x0, 0, 0, x0, 0, z1, x0, y1, z1)),
            Surf(SurfaceType.Wall, Loop(x1, 0, 0, x1, y1, 0, x1, y1, z1, x1, 0, z1), east ?? []),
        }.Concat(extra).ToList(), Properties.Empty);

    public static Model Build(IList<Space> spaces, IList<Shade> shades) =>
        new("guid-model", "Test model", new Site(51.5, -0.1, 10, 0, Properties.Empty),
            [new Building("guid-building", "Building", spaces, shades, Properties.Empty)],
            new Contracts.Shared.Program("Tests", "1.0", Properties.Empty), Properties.Empty);

    /// <summary>
    /// A 4×3×2.5 box with a 1.5×1.2 window in its south wall and a 1×2 air opening in the wall it
    /// shares with a 3×3×2.5 box; a 2×1 overhang with a 0.5×0.5 hole, and terrain of two polygons
    /// (1×1 flat, 1×2 rising 0.5).
    /// </summary>
    public static Model TwoSpaces(params Surface[] extra) => Build(
        [
            Box("A", SpaceType.Conditioned, 0, 4, 3, 2.5,
                south: [Open(OpeningType.Window, Loop(1, 0, 0.8, 2.5, 0, 0.8, 2.5, 0, 2, 1, 0, 2))],
                east: [Open(OpeningType.Air, Loop(4, 1, 0, 4, 2, 0, 4, 2, 2, 4, 1, 2))], extra: extra),
            Box("B", SpaceType.Unconditioned, 4, 7, 3, 2.5),
        ],
        [
            new Shade("guid-overhang", "Overhang", ShadeType.Local,
                [Poly(Loop(0, -1, 2.6, 2, -1, 2.6, 2, 0, 2.6, 0, 0, 2.6), Loop(0.5, -0.75, 2.6, 1, -0.75, 2.6, 1, -0.25, 2.6, 0.5, -0.25, 2.6))],
                Properties.Empty),
            new Shade("guid-terrain", "Terrain", ShadeType.Topographical,
                [Poly(Loop(10, 0, 0, 11, 0, 0, 11, 1, 0, 10, 1, 0)), Poly(Loop(12, 0, 0, 13, 0, 0, 13, 2, 0.5, 12, 2, 0.5))],
                Properties.Empty),
        ]);
}
