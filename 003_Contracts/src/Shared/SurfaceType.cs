/*
 * Surface categories; Unknown, being the zero member, is the default value.
 */
namespace Contracts.Shared;

public enum SurfaceType
{
    Unknown,
    Wall,
    Floor,
    Ceiling
}
