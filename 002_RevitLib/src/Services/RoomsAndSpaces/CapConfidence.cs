namespace RevitLib.Services.RoomsAndSpaces;

/// <summary>
/// How well the probes above a ceiling agree on the height of the structure capping it (see
/// PlenumDiscovery.ResolveCap).
/// </summary>
public enum CapConfidence
{
    Unverified,
    Consistent,
    Approximate,
    LeakyCapOutlier
}
