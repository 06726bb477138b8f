/*
 * Turns per-space geometry metrics into CSV text, built in a StringBuilder and written to disk in
 * a single File.WriteAllText call as UTF-8. WriteCsv emits one row per space and an optional
 * shading section. WriteComparisonCsv keys both models' spaces by case-insensitive name and sorts
 * the union of names. Each comparison row gives EAM, MTE and MTE-minus-EAM for every metric, using
 * zero for a missing side. AppendShadingComparison then adds shading rows where a missing side is
 * left blank. Every number goes through F (four decimals, invariant culture), and every name goes
 * through CsvEscape.
 */
using Contracts.Shared;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UtilityLib.Diagnostics
{
    /// <summary>
    /// Exports <see cref="ModelGeometryMetrics"/> results to CSV files.
    /// </summary>
    public static class ModelGeometryMetricsExporter
    {
        // ------------------------------------------------------------------ //
        //  Single-model CSV                                                    //
        // ------------------------------------------------------------------ //

        private static readonly string SpaceHeader =
            "Name,Volume (m3),Floor Area (m2),Ext Wall Area (m2),Ext Floor Area (m2),Ext Roof Area (m2),Ext Openings Area (m2),Int Openings Area (m2),Int Walls Area (m2),Int Floors Area (m2),Ceilings Area (m2)";

        /// <summary>
        /// Writes a single-model metrics CSV to <paramref name="path"/>.
        /// </summary>
        public static void WriteCsv(ModelGeometryMetrics data, string path)
        {
            var sb = new StringBuilder();

            // The column order here must match the argument order in SpaceRow.
            sb.AppendLine(SpaceHeader);

            foreach (var s in data.Spaces)
                sb.AppendLine(SpaceRow(s));

            // The blank line and title separate this second table, which is written only when
            // shading surfaces exist.
            if (data.ShadingSurfaces.Count > 0)
            {
                sb.AppendLine();
                sb.AppendLine("Shading Surfaces");
                sb.AppendLine("Name,Area (m2)");
                foreach (var sh in data.ShadingSurfaces)
                    sb.AppendLine($"{CsvEscape(sh.Name)},{F(sh.Area)}");
            }

            // WriteAllText overwrites any existing file, and Encoding.UTF8 writes a byte-order
            // mark at the start.
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        // ------------------------------------------------------------------ //
        //  Comparison CSV (EAM + MTE side by side, row per space)            //
        // ------------------------------------------------------------------ //

        /// <summary>
        /// Writes a comparison CSV with EAM and MTE values side by side for each space,
        /// plus signed differences (MTE minus EAM). Every space present in either model
        /// gets a row; values missing from one model count as zero.
        /// </summary>
        public static void WriteComparisonCsv(
            ModelGeometryMetrics eam,
            ModelGeometryMetrics mte,
            string path)
        {
            // ToDictionary throws on duplicate names, and this includes two spaces whose names
            // differ only in letter case.
            var eamByName = eam.Spaces.ToDictionary(s => s.Name, s => s, System.StringComparer.OrdinalIgnoreCase);
            var mteByName = mte.Spaces.ToDictionary(s => s.Name, s => s, System.StringComparer.OrdinalIgnoreCase);

            // Union keeps the first spelling it sees, which is EAM's when names differ only in
            // case. OrderBy uses the default culture-aware string comparison.
            var allNames = eamByName.Keys.Union(mteByName.Keys, System.StringComparer.OrdinalIgnoreCase)
                                         .OrderBy(n => n);

            var sb = new StringBuilder();
            // Each metric contributes an EAM, MTE, Diff triple, and these must line up with the
            // argument triples in the row below.
            sb.AppendLine(
                "Name," +
                "EAM Volume (m3),MTE Volume (m3),Volume Diff," +
                "EAM Floor Area (m2),MTE Floor Area (m2),Floor Area Diff," +
                "EAM Ext Wall Area (m2),MTE Ext Wall Area (m2),Ext Wall Area Diff," +
                "EAM Ext Floor Area (m2),MTE Ext Floor Area (m2),Ext Floor Area Diff," +
                "EAM Ext Roof Area (m2),MTE Ext Roof Area (m2),Ext Roof Area Diff," +
                "EAM Ext Openings Area (m2),MTE Ext Openings Area (m2),Ext Openings Diff," +
                "EAM Int Openings Area (m2),MTE Int Openings Area (m2),Int Openings Diff," +
                "EAM Int Walls Area (m2),MTE Int Walls Area (m2),Int Walls Diff," +
                "EAM Int Floors Area (m2),MTE Int Floors Area (m2),Int Floors Diff," +
                "EAM Ceilings Area (m2),MTE Ceilings Area (m2),Ceilings Diff");

            foreach (var name in allNames)
            {
                // A missing space leaves e or m null, and OrZero and Diff treat that as 0. For
                // example, a space only in MTE with Volume 12.5 gives 0.0000, 12.5000, 12.5000.
                eamByName.TryGetValue(name, out var e);
                mteByName.TryGetValue(name, out var m);

                sb.AppendLine(string.Join(",",
                    CsvEscape(name),
                    OrZero(e?.Volume), OrZero(m?.Volume), Diff(e?.Volume, m?.Volume),
                    OrZero(e?.FloorArea), OrZero(m?.FloorArea), Diff(e?.FloorArea, m?.FloorArea),
                    OrZero(e?.ExtWallArea), OrZero(m?.ExtWallArea), Diff(e?.ExtWallArea, m?.ExtWallArea),
                    OrZero(e?.ExtFloorArea), OrZero(m?.ExtFloorArea), Diff(e?.ExtFloorArea, m?.ExtFloorArea),
                    OrZero(e?.ExtRoofArea), OrZero(m?.ExtRoofArea), Diff(e?.ExtRoofArea, m?.ExtRoofArea),
                    OrZero(e?.ExtOpeningsArea), OrZero(m?.ExtOpeningsArea), Diff(e?.ExtOpeningsArea, m?.ExtOpeningsArea),
                    OrZero(e?.IntOpeningsArea), OrZero(m?.IntOpeningsArea), Diff(e?.IntOpeningsArea, m?.IntOpeningsArea),
                    OrZero(e?.IntWallsArea), OrZero(m?.IntWallsArea), Diff(e?.IntWallsArea, m?.IntWallsArea),
                    OrZero(e?.IntFloorsArea), OrZero(m?.IntFloorsArea), Diff(e?.IntFloorsArea, m?.IntFloorsArea),
                    OrZero(e?.CeilingsArea), OrZero(m?.CeilingsArea), Diff(e?.CeilingsArea, m?.CeilingsArea)));
            }

            // Shading surfaces section
            AppendShadingComparison(sb, eam, mte);

            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        private static void AppendShadingComparison(StringBuilder sb, ModelGeometryMetrics eam, ModelGeometryMetrics mte)
        {
            var eamShading = eam.ShadingSurfaces.ToDictionary(s => s.Name, s => s.Area, System.StringComparer.OrdinalIgnoreCase);
            var mteShading = mte.ShadingSurfaces.ToDictionary(s => s.Name, s => s.Area, System.StringComparer.OrdinalIgnoreCase);
            var allNames = eamShading.Keys.Union(mteShading.Keys, System.StringComparer.OrdinalIgnoreCase).OrderBy(n => n);

            // When neither model has shading surfaces, no section is written at all, not even the
            // blank line.
            if (!allNames.Any()) return;

            sb.AppendLine();
            sb.AppendLine("Shading Surfaces");
            sb.AppendLine("Name,EAM Area (m2),MTE Area (m2),Diff (%)");
            foreach (var name in allNames)
            {
                // TryGetValue yields 0 for a missing name, so the ContainsKey checks are what
                // separate a missing surface from a zero area.
                eamShading.TryGetValue(name, out var eA);
                mteShading.TryGetValue(name, out var mA);
                // The difference is filled only when both models contain the surface; otherwise
                // the cell is empty, unlike space rows, which substitute zero.
                var diff = eamShading.ContainsKey(name) && mteShading.ContainsKey(name)
                    ? Diff(eA, mA) : string.Empty;
                sb.AppendLine(string.Join(",",
                    CsvEscape(name),
                    eamShading.ContainsKey(name) ? F(eA) : string.Empty,
                    mteShading.ContainsKey(name) ? F(mA) : string.Empty,
                    diff));
            }
        }

        // ------------------------------------------------------------------ //
        //  Row helpers                                                         //
        // ------------------------------------------------------------------ //

        private static string SpaceRow(SpaceMetrics s) =>
            string.Join(",",
                CsvEscape(s.Name),
                F(s.Volume), F(s.FloorArea), F(s.ExtWallArea), F(s.ExtFloorArea),
                F(s.ExtRoofArea), F(s.ExtOpeningsArea), F(s.IntOpeningsArea),
                F(s.IntWallsArea), F(s.IntFloorsArea), F(s.CeilingsArea));

        /// <summary>
        /// Null counts as zero on either side. For example, eam 10 and mte 12.25 give "2.2500", and
        /// eam null with mte 3 gives "3.0000".
        /// </summary>
        private static string Diff(double? eam, double? mte)
            => F((mte ?? 0) - (eam ?? 0));

        private static string OrZero(double? v) => F(v ?? 0);

        /// <summary>
        /// The invariant culture always uses a period as the decimal mark, so no locale can add
        /// commas that split columns. For example, 1.23456 becomes "1.2346".
        /// </summary>
        private static string F(double v) => v.ToString("F4", CultureInfo.InvariantCulture);

        /// <summary>
        /// Wraps a value in quotes when it contains a comma, a quote or a newline, and doubles any
        /// inner quotes. For example, a"b,c becomes "a""b,c".
        /// </summary>
        private static string CsvEscape(string value)
        {
            if (value.Contains(',') || value.Contains('"') || value.Contains('\n'))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
