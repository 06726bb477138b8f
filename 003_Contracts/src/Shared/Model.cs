/*
 * Positional records nest a model: Model holds a Site, Buildings and a generating Program,
 * Buildings hold Spaces and Shades, and each record carries Properties metadata.
 */
using System.Collections.Generic;

namespace Contracts.Shared;

public sealed record Shade(string Guid, string Name, ShadeType Type, IList<Polygon> Geometry, Properties Metadata);
public sealed record Building(string Guid, string Name, IList<Space> Spaces, IList<Shade> Shades, Properties Metadata);
public sealed record Site(double Latitude, double Longitude, double Elevation, double TrueNorth, Properties Metadata);
public sealed record Program(string Name, string Version, Properties Metadata);
/// <summary>
/// Record equality compares the list members by reference, not by their contents.
/// </summary>
public sealed record Model(string Guid, string Name, Site Site, IList<Building> Buildings, Program Generator, Properties Metadata);
