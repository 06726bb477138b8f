/*
 * Groups checklist items under a titled section that can be expanded and collapsed. The section
 * derives a checked count, a "checked/total" text and a three-way header state from its items. The
 * constructor subscribes to each item's PropertyChanged, so any change to IsChecked re-raises
 * notifications for those derived values. ToggleAll uses the header state to decide whether to
 * check or clear every item.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WpfUiLib.classes;

namespace WpfUiLib.viewModels.wizardSteps.prepareModelStepView
{
    public partial class ChecklistSectionViewModel : ObservableObject
    {
        public string Title { get; }
        public NoteContent? Note { get; }
        public string AutomationId { get; }
        /// <summary>
        /// For example, an AutomationId of "RoomsAndSpaces" gives
        /// "ChecklistSection_RoomsAndSpaces".
        /// </summary>
        public string AutomationIdPrefix => $"ChecklistSection_{AutomationId}";
        public ObservableCollection<ChecklistItemViewModel> Items { get; }
        public int CheckedCount => Items.Count(i => i.IsChecked);
        public int TotalCount => Items.Count;
        public string CountText => $"{CheckedCount}/{TotalCount}";
        /// <summary>
        /// Zero checked is tested first, so an empty section reports None rather than All. With 2
        /// of 4 items checked, neither test matches and the result is Some.
        /// </summary>
        public ChecklistHeaderCheckState HeaderCheckState =>
            CheckedCount == 0 ? ChecklistHeaderCheckState.None :
            CheckedCount == TotalCount ? ChecklistHeaderCheckState.All :
            ChecklistHeaderCheckState.Some;

        /// <summary>
        /// CommunityToolkit generates a public IsExpanded property that raises PropertyChanged. The
        /// constructor assigns the field directly, so the initial value fires no notification.
        /// </summary>
        [ObservableProperty]
        private bool _isExpanded;

        public ChecklistSectionViewModel(
            string automationId,
            string title,
            IEnumerable<ChecklistItemViewModel> items,
            NoteContent? note = null,
            bool isExpanded = false)
        {
            AutomationId = automationId;
            Title = title;
            Note = note;
            Items = new ObservableCollection<ChecklistItemViewModel>(items);
            _isExpanded = isExpanded;
            foreach (var item in Items)
            {
                item.PropertyChanged += Item_PropertyChanged;
            }
        }

        private void Item_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ChecklistItemViewModel.IsChecked))
            {
                OnPropertyChanged(nameof(CheckedCount));
                OnPropertyChanged(nameof(CountText));
                OnPropertyChanged(nameof(HeaderCheckState));
            }
        }

        /// <summary>
        /// Source-generated as ToggleAllCommand. When the state is None or Some, newValue is true
        /// and every item is checked.
        /// </summary>
        [RelayCommand]
        private void ToggleAll()
        {
            // 'All' -> clear everything; otherwise set everything to checked.
            bool newValue = HeaderCheckState != ChecklistHeaderCheckState.All;
            foreach (var item in Items)
            {
                item.IsChecked = newValue;
            }
        }
    }
}
