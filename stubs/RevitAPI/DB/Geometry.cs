// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): points, curves, planar faces and ray
// casting against them. Not Revit: written from this project's callers only.
using System.Globalization;

namespace Autodesk.Revit.DB;

public class XYZ(double x, double y, double z)
{
    public double X { get; } = x;
    public double Y { get; } = y;
    public double Z { get; } = z;

    public static XYZ Zero => new(0, 0, 0);
    public static XYZ BasisZ => new(0, 0, 1);

    public static XYZ operator +(XYZ a, XYZ b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
    public static XYZ operator -(XYZ a, XYZ b) => new(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    public static XYZ operator -(XYZ a) => new(-a.X, -a.Y, -a.Z);
    public static XYZ operator *(XYZ a, double f) => new(a.X * f, a.Y * f, a.Z * f);
    public static XYZ operator *(double f, XYZ a) => a * f;
    public static XYZ operator /(XYZ a, double f) => new(a.X / f, a.Y / f, a.Z / f);

    public XYZ Negate() => -this;
    public XYZ Multiply(double factor) => this * factor;
    public double DotProduct(XYZ other) => X * other.X + Y * other.Y + Z * other.Z;
    internal XYZ CrossProduct(XYZ o) => new(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
    public double GetLength() => Math.Sqrt(DotProduct(this));
    public double DistanceTo(XYZ other) => (this - other).GetLength();
    public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) < 1e-9;

    public XYZ Normalize()
    {
        double length = GetLength();
        return length == 0 ? this : this / length;
    }

    public double AngleTo(XYZ other) =>
        Math.Acos(Math.Clamp(DotProduct(other) / (GetLength() * other.GetLength()), -1, 1));

    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.#########}, {1:0.#########}, {2:0.#########})", X, Y, Z);
}

public class UV(double u, double v)
{
    public double U { get; } = u;
    public double V { get; } = v;

    public static UV Zero => new(0, 0);

    public static UV operator +(UV a, UV b) => new(a.U + b.U, a.V + b.V);
    public static UV operator -(UV a, UV b) => new(a.U - b.U, a.V - b.V);
    public static UV operator /(UV a, double f) => new(a.U / f, a.V / f);

    public double GetLength() => Math.Sqrt(U * U + V * V);
}

public class BoundingBoxXYZ
{
    public XYZ Min { get; set; } = XYZ.Zero;
    public XYZ Max { get; set; } = XYZ.Zero;

    internal static BoundingBoxXYZ? Of(IEnumerable<XYZ> points)
    {
        var pts = points.ToList();
        if (pts.Count == 0) return null;
        return new BoundingBoxXYZ
        {
            Min = new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z)),
            Max = new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z)),
        };
    }
}

public class BoundingBoxUV(UV min, UV max)
{
    public UV Min { get; } = min;
    public UV Max { get; } = max;
}

// Translations only: the one kind of transform the project makes.
public class Transform
{
    private Transform(XYZ origin) => Origin = origin;

    private XYZ Origin { get; }

    public static Transform CreateTranslation(XYZ vector) => new(vector);

    public XYZ OfPoint(XYZ point) => point + Origin;
}

public class Plane
{
    private Plane(XYZ normal, XYZ origin)
    {
        Normal = normal.Normalize();
        Origin = origin;
    }

    internal XYZ Normal { get; }
    internal XYZ Origin { get; }

    public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new(normal, origin);
}

public abstract class GeometryObject;

public abstract class Curve : GeometryObject
{
    public abstract double Length { get; }
    public double ApproximateLength => Length;

    public abstract XYZ GetEndPoint(int index);

    public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? parameter : parameter / Length);

    public abstract IList<XYZ> Tessellate();

    public abstract Curve CreateTransformed(Transform transform);

    internal abstract XYZ PointAt(double normalizedParameter);
}

public class Line : Curve
{
    private readonly XYZ _start, _end;

    private Line(XYZ start, XYZ end)
    {
        _start = start;
        _end = end;
    }

    public override double Length => _start.DistanceTo(_end);

    public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
    {
        // This stub refuses only end points closer than 1e-9, unlike Revit, which refuses any line
        // shorter than the application's short-curve tolerance, a far larger length.
        if (endpoint1.DistanceTo(endpoint2) < 1e-9)
            throw new Exceptions.ArgumentException("The end points of a line must differ.");
        return new Line(endpoint1, endpoint2);
    }

    public override XYZ GetEndPoint(int index) => index == 0 ? _start : _end;
    public override IList<XYZ> Tessellate() => [_start, _end];
    public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(_start), transform.OfPoint(_end));
    internal override XYZ PointAt(double t) => _start + (_end - _start) * t;
}

public class Arc : Curve
{
    private readonly XYZ _xAxis, _yAxis;
    private readonly double _sweep;

    private Arc(XYZ center, double radius, XYZ normal, XYZ xAxis, double sweep)
    {
        Center = center;
        Radius = radius;
        Normal = normal;
        _xAxis = xAxis;
        _yAxis = normal.CrossProduct(xAxis);
        _sweep = sweep;
    }

    internal XYZ Center { get; }
    internal double Radius { get; }
    public XYZ Normal { get; }
    public override double Length => Radius * _sweep;

    // The circle through the three points, running from end0 through pointOnArc to end1.
    public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
    {
        XYZ a = end0 - pointOnArc, b = end1 - pointOnArc, axb = a.CrossProduct(b);
        double d = 2 * axb.DotProduct(axb);
        if (d < 1e-18) throw new Exceptions.ArgumentException("The three points of an arc must not lie on a line.");
        XYZ center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(axb) / d;
        XYZ normal = (pointOnArc - end0).CrossProduct(end1 - pointOnArc).Normalize();
        XYZ x = (end0 - center).Normalize(), y = normal.CrossProduct(x), e = end1 - center;
        double sweep = Math.Atan2(e.DotProduct(y), e.DotProduct(x));
        return new Arc(center, center.DistanceTo(end0), normal, x, sweep <= 0 ? sweep + 2 * Math.PI : sweep);
    }

    public override XYZ GetEndPoint(int index) => PointAt(index == 0 ? 0 : 1);

    public override IList<XYZ> Tessellate()
    {
        int n = Math.Max(2, (int)Math.Ceiling(_sweep / (Math.PI / 36)));
        return Enumerable.Range(0, n + 1).Select(i => PointAt((double)i / n)).ToList();
    }

    public override Curve CreateTransformed(Transform transform) =>
        new Arc(transform.OfPoint(Center), Radius, Normal, _xAxis, _sweep);

    internal override XYZ PointAt(double t) =>
        Center + (_xAxis * Math.Cos(t * _sweep) + _yAxis * Math.Sin(t * _sweep)) * Radius;
}

public class CurveLoop : IEnumerable<Curve>
{
    private readonly List<Curve> _curves = new();

    public void Append(Curve curve) => _curves.Add(curve);
    public double GetExactLength() => _curves.Sum(c => c.Length);

    public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class CurveArray : IEnumerable<Curve>
{
    private readonly List<Curve> _curves = new();

    public void Append(Curve curve) => _curves.Add(curve);

    public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class CurveArrArray(IList<CurveArray> arrays) : IEnumerable<CurveArray>
{
    public IEnumerator<CurveArray> GetEnumerator() => arrays.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class Options
{
    public bool ComputeReferences { get; set; }
    public ViewDetailLevel DetailLevel { get; set; }
}

public enum ViewDetailLevel { Coarse, Fine }

public class GeometryElement(IList<GeometryObject> objects) : IEnumerable<GeometryObject>
{
    public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    internal IEnumerable<Solid> Solids() =>
        objects.SelectMany(o => o switch
        {
            Solid s => [s],
            GeometryInstance i => i.GetInstanceGeometry().Solids(),
            _ => Enumerable.Empty<Solid>(),
        });

    internal BoundingBoxXYZ? GetBoundingBox() =>
        BoundingBoxXYZ.Of(Solids().SelectMany(s => s.Faces).OfType<PlanarFace>().SelectMany(f => f.Loops.SelectMany(l => l)));
}

// Its geometry is already placed in model coordinates.
public class GeometryInstance(GeometryElement geometry) : GeometryObject
{
    public GeometryElement GetInstanceGeometry() => geometry;
}

public class Solid(IList<Face> faces) : GeometryObject
{
    public FaceArray Faces { get; } = new(faces);
    public EdgeArray Edges => new(faces.SelectMany(f => f.EdgeLoops).SelectMany(l => l).ToList());

    // Divergence theorem over the planar faces, whose normals point out of the solid.
    public double Volume => faces.OfType<PlanarFace>().Sum(f => f.Area * f.Origin.DotProduct(f.FaceNormal)) / 3;
}

public abstract class Face : GeometryObject
{
    public abstract double Area { get; }
    public abstract EdgeArrayArray EdgeLoops { get; }
    public abstract XYZ ComputeNormal(UV point);
    public abstract BoundingBoxUV GetBoundingBox();
    public abstract Mesh Triangulate(double levelOfDetail);
}

// A flat face bounded by point loops: the first is the outline, the others are holes.
public class PlanarFace : Face
{
    internal PlanarFace(IList<IList<XYZ>> loops)
    {
        Loops = loops;
        IList<XYZ> outline = loops[0];
        Origin = outline[0];
        FaceNormal = Enumerable.Range(0, outline.Count)
            .Aggregate(XYZ.Zero, (n, i) => n + outline[i].CrossProduct(outline[(i + 1) % outline.Count]))
            .Normalize();
        XVector = (outline[1] - outline[0]).Normalize();
        YVector = FaceNormal.CrossProduct(XVector);
    }

    internal IList<IList<XYZ>> Loops { get; }

    public XYZ FaceNormal { get; }
    internal XYZ Origin { get; }
    internal XYZ XVector { get; }
    internal XYZ YVector { get; }

    public override double Area =>
        Math.Abs(LoopArea(Loops[0])) - Loops.Skip(1).Sum(l => Math.Abs(LoopArea(l)));

    public override EdgeArrayArray EdgeLoops =>
        new(Loops.Select(l => new EdgeArray(l.Select((p, i) => new Edge(p, l[(i + 1) % l.Count])).ToList())).ToList());

    public override XYZ ComputeNormal(UV point) => FaceNormal;

    public override BoundingBoxUV GetBoundingBox()
    {
        var uvs = Loops[0].Select(Project).ToList();
        return new BoundingBoxUV(new UV(uvs.Min(p => p.U), uvs.Min(p => p.V)), new UV(uvs.Max(p => p.U), uvs.Max(p => p.V)));
    }

    // A fan over the outline, which holds for convex outlines without holes.
    public override Mesh Triangulate(double levelOfDetail)
    {
        // The levelOfDetail argument is ignored here, unlike Revit, which uses it to choose how
        // fine the mesh is.
        IList<XYZ> o = Loops[0];
        return new Mesh(Enumerable.Range(1, o.Count - 2).Select(i => new MeshTriangle(o[0], o[i], o[i + 1])).ToList());
    }

    internal UV Project(XYZ p) => new((p - Origin).DotProduct(XVector), (p - Origin).DotProduct(YVector));

    // Even-odd over every loop, in the face's own plane.
    internal bool Contains(XYZ point)
    {
        UV q = Project(point);
        bool inside = false;
        foreach (var loop in Loops)
        {
            var pts = loop.Select(Project).ToList();
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
            {
                if ((pts[i].V > q.V) != (pts[j].V > q.V) &&
                    q.U < (pts[j].U - pts[i].U) * (q.V - pts[i].V) / (pts[j].V - pts[i].V) + pts[i].U)
                    inside = !inside;
            }
        }
        return inside;
    }

    private double LoopArea(IList<XYZ> loop) =>
        Enumerable.Range(0, loop.Count)
            .Aggregate(XYZ.Zero, (n, i) => n + loop[i].CrossProduct(loop[(i + 1) % loop.Count]))
            .DotProduct(FaceNormal) / 2;
}

public class Edge(XYZ start, XYZ end) : GeometryObject
{
    public IList<XYZ> Tessellate() => [start, end];
    internal Curve AsCurve() => Line.CreateBound(start, end);
    /// <summary>
    /// The face argument is ignored in this stub: the curve always runs from the edge's stored
    /// start to its end.
    /// </summary>
    public Curve AsCurveFollowingFace(Face faceForDirection) => AsCurve();
}

public class EdgeArray(IList<Edge> edges) : IEnumerable<Edge>
{
    public IEnumerator<Edge> GetEnumerator() => edges.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class EdgeArrayArray(IList<EdgeArray> loops) : IEnumerable<EdgeArray>
{
    public IEnumerator<EdgeArray> GetEnumerator() => loops.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class FaceArray(IList<Face> faces) : IEnumerable<Face>
{
    public int Size => faces.Count;

    public IEnumerator<Face> GetEnumerator() => faces.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}

public class Mesh(IList<MeshTriangle> triangles)
{
    public int NumTriangles => triangles.Count;
    public IList<XYZ> Vertices => triangles.SelectMany(t => t.Points).Distinct().ToList();

    public MeshTriangle get_Triangle(int index) => triangles[index];
}

public class MeshTriangle(XYZ a, XYZ b, XYZ c)
{
    internal XYZ[] Points { get; } = [a, b, c];

    public XYZ get_Vertex(int index) => Points[index];
}

public class Reference
{
    internal Reference(Element element, GeometryObject geometryObject)
    {
        ElementId = element.Id;
        GeometryObject = geometryObject;
    }

    public ElementId ElementId { get; }

    internal GeometryObject GeometryObject { get; }
}

public class ReferenceWithContext(Reference reference, double proximity)
{
    public double Proximity { get; } = proximity;

    public Reference GetReference() => reference;
}

public enum FindReferenceTarget { Face }

// Casts rays against the planar faces of the elements that pass the filter.
public class ReferenceIntersector
{
    private readonly ElementFilter _filter;
    private readonly View3D _view;

    public ReferenceIntersector(ElementFilter filter, FindReferenceTarget targetType, View3D view3d)
    {
        _filter = filter;
        _view = view3d;
    }

    /// <summary>
    /// This setting has no effect in this stub, unlike Revit, where it also searches elements of
    /// linked documents.
    /// </summary>
    public bool FindReferencesInRevitLinks { get; set; }

    public IList<ReferenceWithContext> Find(XYZ origin, XYZ direction)
    {
        XYZ dir = direction.Normalize();
        var hits = new List<ReferenceWithContext>();
        // This stub takes elements from the whole document, unlike Revit, which also leaves out
        // what the 3D view does not show, such as elements outside an active section box.
        foreach (var element in _view.Document.Elements.Where(e => e.Geometry is not null && _filter.Passes(e)))
        {
            foreach (var face in element.Geometry!.Solids().SelectMany(s => s.Faces).OfType<PlanarFace>())
            {
                double along = dir.DotProduct(face.FaceNormal);
                if (Math.Abs(along) < 1e-12) continue;
                double distance = (face.Origin - origin).DotProduct(face.FaceNormal) / along;
                if (distance >= 0 && face.Contains(origin + dir * distance))
                    hits.Add(new ReferenceWithContext(new Reference(element, face), distance));
            }
        }
        return hits;
    }
}

public static class HostObjectUtils
{
    public static IList<Reference> GetTopFaces(HostObject hostObject) =>
        (hostObject.Geometry?.Solids() ?? [])
            .SelectMany(s => s.Faces).OfType<PlanarFace>()
            .Where(f => f.FaceNormal.Z > 0)
            .Select(f => new Reference(hostObject, f)).ToList();
}
