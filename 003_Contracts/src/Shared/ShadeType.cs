/*
 * Shade categories; Unknown is the zero member and therefore the default value.
 */
namespace Contracts.Shared;

public enum ShadeType
{
    Unknown,
    Local,
    Topographical
}
