/*
 * Writes metrics to a unique temp CSV and compares the lines read back, once for a single model
 * and once for an EAM and MTE pair joined by name. Space and Cells make each expected row
 * predictable: space k's ten figures are k to 10k, and cell i is built from i.
 */
using System.Globalization;
using Contracts.Shared;
using UtilityLib.Diagnostics;
using Xunit;

namespace Tests.UtilityLib;

public sealed class ModelGeometryMetricsExporterTests : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), "metrics-" + Guid.NewGuid() + ".csv");

    public void Dispose() => File.Delete(_path);

    /// <summary>
    /// A space whose ten figures are k, 2k, ... 10k in record order.
    /// </summary>
    private static SpaceMetrics Space(string name, double k) =>
        new(name, k, 2 * k, 3 * k, 4 * k, 5 * k, 6 * k, 7 * k, 8 * k, 9 * k, 10 * k);

    private static string Cells(Func<int, string> cell) => string.Join(",", Enumerable.Range(1, 10).Select(cell));
    /// <summary>
    /// Four decimals in the invariant culture, so 1.25 is "1.2500" on any machine.
    /// </summary>
    private static string F(double v) => v.ToString("F4", CultureInfo.InvariantCulture);

    [Fact]
    public void SingleModelCsvHasOneEscapedRowPerSpaceAndTheShadingSection()
    {
        // The names test CSV escaping: a comma forces quotes, and inner quotes are doubled.
        var data = new ModelGeometryMetrics([Space("Office, 1", 1), Space("Say \"hi\"", 0.5)], [new ShadingMetrics("Fin", 1.25)]);

        ModelGeometryMetricsExporter.WriteCsv(data, _path);

        // The file starts with the UTF-8 byte order mark.
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(_path)[..3]);
        Assert.Equal(
        [
            "Name,Volume (m3),Floor Area (m2),Ext Wall Area (m2),Ext Floor Area (m2),Ext Roof Area (m2),Ext Openings Area (m2),Int Openings Area (m2),Int Walls Area (m2),Int Floors Area (m2),Ceilings Area (m2)",
            "\"Office, 1\"," + Cells(i => F(i)),
            "\"Say \"\"hi\"\"\"," + Cells(i => F(i * 0.5)),
            "",
            "Shading Surfaces",
            "Name,Area (m2)",
            "Fin,1.2500",
        ], File.ReadAllLines(_path));
    }

    [Fact]
    public void ComparisonCsvJoinsSpacesIgnoringCaseAndDiffsMteMinusEam()
    {
        var eam = new ModelGeometryMetrics([Space("Hall", 1)], [new ShadingMetrics("Fin", 1)]);
        // HALL joins EAM's Hall, whose spelling is kept, and Hall's cell i reads i, 2i and their
        // difference i. Lab, only in MTE, gets EAM zeros, while the MTE-only shading Roof gets
        // empty EAM and diff cells; Fin's diff is 1.5 − 1.0 = 0.5.
        var mte = new ModelGeometryMetrics([Space("Lab", 1), Space("HALL", 2)], [new ShadingMetrics("Roof", 2), new ShadingMetrics("FIN", 1.5)]);

        ModelGeometryMetricsExporter.WriteComparisonCsv(eam, mte, _path);

        var lines = File.ReadAllLines(_path);
        Assert.StartsWith("Name,EAM Volume (m3),MTE Volume (m3),Volume Diff,", lines[0]);
        Assert.Equal(
        [
            "Hall," + Cells(i => $"{F(i)},{F(2 * i)},{F(i)}"),
            "Lab," + Cells(i => $"{F(0)},{F(i)},{F(i)}"),
            "",
            "Shading Surfaces",
            "Name,EAM Area (m2),MTE Area (m2),Diff (%)",
            "Fin,1.0000,1.5000,0.5000",
            "Roof,,2.0000,",
        ], lines[1..]);
    }
}
