/*
 * Six combinations of whether a step is active and how far it has progressed.
 */
namespace WpfUiLib.controls
{
    public enum StepState
    {
        ActiveIncomplete,
        ActiveInProgress,
        ActiveCompleted,
        InactiveIncomplete,
        InactiveInProgress,
        InactiveCompleted,
    }
}
