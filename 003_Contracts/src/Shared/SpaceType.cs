/*
 * Space conditioning categories; Unknown is the zero member and therefore the default.
 */
namespace Contracts.Shared;

public enum SpaceType
{
    Unknown,
    Conditioned,
    Unconditioned,
    Neutral
}
