/*
 * Immutable records forming a containment hierarchy: a space lists its surfaces, each surface
 * lists its openings, and only surfaces and openings carry polygon geometry.
 */
using System.Collections.Generic;

namespace Contracts.Shared;

public sealed record Opening(
    string Guid,
    string Name,
    OpeningType Type,
    Polygon Geometry,
    Properties Metadata
);

public sealed record Surface(
    string Guid,
    string Name,
    SurfaceType Type,
    Polygon Geometry,
    IList<Opening> Openings,
    Properties Metadata
);

public sealed record Space(
    string Guid,
    string Name,
    SpaceType Type,
    IList<Surface> Surfaces,
    Properties Metadata
);
