/*
 * Holds one checklist entry's fixed texts and identifiers, plus the checked and expanded flags
 * that the view can observe and change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using WpfUiLib.classes;

namespace WpfUiLib.viewModels.wizardSteps.prepareModelStepView
{
    public partial class ChecklistItemViewModel : ObservableObject
    {
        public string Title { get; }
        public string Description { get; }
        public string? Explanation { get; }
        /// <summary>
        /// False for both a null and an empty explanation.
        /// </summary>
        public bool HasExplanation => !string.IsNullOrEmpty(Explanation);
        public NoteContent? Note { get; }
        public string AutomationId { get; }
        /// <summary>
        /// Derived on every read, e.g. automation id "Units" gives "ChecklistItem_Units".
        /// </summary>
        public string AutomationIdPrefix => $"ChecklistItem_{AutomationId}";
        [ObservableProperty] private bool _isChecked;

        [ObservableProperty] private bool _isExpanded;

        public ChecklistItemViewModel(string automationId, string title, string description, string? explanation = null, NoteContent? note = null, bool isExpanded = true)
        {
            AutomationId = automationId;
            Title = title;
            Description = description;
            Explanation = explanation;
            Note = note;
            // Items start expanded unless told otherwise. Setting the field avoids a change
            // notification during construction.
            _isExpanded = isExpanded;
        }
    }
}
