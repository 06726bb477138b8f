/*
 * Indexes wall footprints on a uniform plan grid and answers whether a 3D point lies inside a
 * wall. Each wall's location curve is split into straight segments, and each segment becomes a
 * band padded by half the wall width plus a tolerance, limited to the wall's bounding-box heights.
 * A band is stored in every cell its padded rectangle touches. A query tests only the bands stored
 * in the point's cell and its eight neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RevitLib.Services.RoomsAndSpaces;

public sealed class WallFootprintIndex
{
    /// <summary>
    /// Padding added to each half width, so points up to 25 mm outside a wall face still count as
    /// inside.
    /// </summary>
    private static readonly double FaceTolerance = RoomsAndSpacesFunctions.MmToInternal(25);

    private readonly Dictionary<(int, int), List<WallBand>> _cells;
    private readonly double _cellSize;

    public int WallCount { get; }

    /// <summary>
    /// cellSize is in the same units as the point coordinates, since CellOf divides those
    /// coordinates by it.
    /// </summary>
    public WallFootprintIndex(Document doc, double cellSize)
    {
        _cells = new Dictionary<(int, int), List<WallBand>>();
        _cellSize = cellSize;

        IEnumerable<Wall> walls = new FilteredElementCollector(doc)
            .OfClass(typeof(Wall))
            .WhereElementIsNotElementType()
            .Cast<Wall>();

        int count = 0;
        foreach (var wall in walls)
        {
            // Walls with no location curve, an unreadable or non-positive width, or no bounding
            // box are skipped and not counted.
            if (wall.Location is not LocationCurve lc) continue;

            double halfWidth;
            try { halfWidth = wall.Width / 2.0; } catch { continue; }
            if (halfWidth <= 0.0) continue;

            BoundingBoxXYZ bb = wall.get_BoundingBox(null);
            if (bb == null) continue;

            foreach (var (start, end) in Segments(lc.Curve))
            {
                // Z is dropped so bands live in plan, and height is tested separately against the
                // bounding box.
                var s = new XYZ(start.X, start.Y, 0.0);
                var e = new XYZ(end.X, end.Y, 0.0);
                double length = s.DistanceTo(e);
                // Skipping segments under 1 mm keeps the next line from dividing by a near-zero
                // length.
                if (length < RoomsAndSpacesFunctions.MmToInternal(1)) continue;

                // Dir is a unit vector; from (0,0) to (10,0) the length is 10 and Dir is (1,0).
                var band = new WallBand(s, (e - s) / length, length, halfWidth + FaceTolerance, bb.Min.Z, bb.Max.Z);
                Index(band);
            }

            // A wall is counted even when all of its segments were skipped as too short.
            count++;
        }

        WallCount = count;
    }

    /// <summary>True when the point lies inside the wall mass, in plan and elevation.</summary>
    public bool IsInsideWall(XYZ point)
    {
        (int, int) cell = CellOf(point.X, point.Y);

        for (int dx = -1; dx <= 1; dx++)
        for (int dy = -1; dy <= 1; dy++)
        {
            if (!_cells.TryGetValue((cell.Item1 + dx, cell.Item2 + dy), out var bands)) continue;

            foreach (var band in bands)
            {
                if (point.Z < band.MinZ || point.Z > band.MaxZ) continue;

                var v = new XYZ(point.X - band.Start.X, point.Y - band.Start.Y, 0.0);
                double along = v.DotProduct(band.Dir);
                // along is the projection onto the band axis, extended by HalfWidth past both
                // ends; with Length 10 and HalfWidth 0.5 it must lie in [-0.5, 10.5].
                if (along < -band.HalfWidth || along > band.Length + band.HalfWidth) continue;

                // This is the perpendicular distance from the axis; the point (3, 0.4) gives along
                // 3 and across 0.4 ≤ 0.5, so it is inside.
                double across = (v - band.Dir.Multiply(along)).GetLength();
                if (across <= band.HalfWidth) return true;
            }
        }

        return false;
    }

    private void Index(WallBand band)
    {
        // The band's axis-aligned rectangle, padded by HalfWidth, selects every cell it overlaps.
        XYZ end = band.Start + band.Dir.Multiply(band.Length);
        double minX = Math.Min(band.Start.X, end.X) - band.HalfWidth;
        double maxX = Math.Max(band.Start.X, end.X) + band.HalfWidth;
        double minY = Math.Min(band.Start.Y, end.Y) - band.HalfWidth;
        double maxY = Math.Max(band.Start.Y, end.Y) + band.HalfWidth;

        (int, int) a = CellOf(minX, minY);
        (int, int) b = CellOf(maxX, maxY);

        for (int ix = a.Item1; ix <= b.Item1; ix++)
        for (int iy = a.Item2; iy <= b.Item2; iy++)
        {
            if (!_cells.TryGetValue((ix, iy), out var list)) _cells[(ix, iy)] = list = new List<WallBand>();
            list.Add(band);
        }
    }

    private (int, int) CellOf(double x, double y)
    {
        // Floor rather than truncation sends negative coordinates to the correct cell: x = -0.5
        // with size 1 gives cell -1, not 0.
        return ((int)Math.Floor(x / _cellSize), (int)Math.Floor(y / _cellSize));
    }

    private static IEnumerable<(XYZ, XYZ)> Segments(Curve curve)
    {
        if (curve is Line line)
        {
            yield return (line.GetEndPoint(0), line.GetEndPoint(1));
            yield break;
        }

        // Other curves, such as arcs, are replaced by their tessellated chords, so the bands
        // follow the polyline.
        IList<XYZ> pts = curve.Tessellate();
        for (int i = 1; i < pts.Count; i++) yield return (pts[i - 1], pts[i]);
    }

    private sealed record WallBand(XYZ Start, XYZ Dir, double Length, double HalfWidth, double MinZ, double MaxZ);
}
