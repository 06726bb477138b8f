/*
 * Holds one shared constant, TransitionAngle, a double fixed at 70.
 */
namespace Contracts.Shared;

public static class Constants
{
    public const double TransitionAngle = 70;
}
