/*
 * Immutable records modelling 3D polygons as an outline point loop plus hole loops.
 */
using System.Collections.Generic;

namespace Contracts.Shared;

public sealed record Vector3(
    double X,
    double Y,
    double Z
);

/// <summary>
/// Record equality compares the Points list by reference, not element by element.
/// </summary>
public sealed record PolyLoop(
    IList<Vector3> Points
);

public sealed record Polygon(
    PolyLoop Outline,
    IList<PolyLoop> Holes
);
