/*
 * Opening kinds; Unknown is the zero member, so default(OpeningType) is Unknown.
 */
namespace Contracts.Shared;

public enum OpeningType
{
    Unknown,
    Window,
    Door,
    Air
}
