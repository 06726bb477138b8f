namespace WpfUiLib.viewModels.wizardSteps.prepareModelStepView
{
    /// <summary>
    /// Tri-state for the header of a checklist.
    /// Distinguishes "none ticked" from "some ticked" from "all ticked".
    /// </summary>
    public enum ChecklistHeaderCheckState
    {
        /// <summary>
        /// No checklist items are ticked.
        /// </summary>
        None,

        /// <summary>
        /// Some, but not all, checklist items are ticked.
        /// </summary>
        Some,

        /// <summary>
        /// Every checklist item is ticked.
        /// </summary>
        All,
    }
}
