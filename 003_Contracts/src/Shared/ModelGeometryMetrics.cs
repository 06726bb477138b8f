/*
 * Immutable records carrying geometry measurements: per-space volume, floor area and surface areas
 * by kind, plus named shading surface areas, gathered into one model-level result.
 */
#pragma warning disable IDE1006 // Naming inconsistency
using System.Collections.Generic;

namespace Contracts.Shared;

#pragma warning restore IDE1006 // Naming inconsistency
public sealed record SpaceMetrics(
    string Name,
    double Volume,
    double FloorArea,
    double ExtWallArea,
    double ExtFloorArea,
    double ExtRoofArea,
    double ExtOpeningsArea,
    double IntOpeningsArea,
    double IntWallsArea,
    double IntFloorsArea,
    double CeilingsArea);

public sealed record ShadingMetrics(
    string Name,
    double Area);

/// <summary>
/// Record equality compares these two lists by reference, not by their contents.
/// </summary>
public sealed record ModelGeometryMetrics(
    IReadOnlyList<SpaceMetrics> Spaces,
    IReadOnlyList<ShadingMetrics> ShadingSurfaces);
