/*
 * Step view model that holds the checklist sections and derives overall counts and an expand-all
 * or collapse-all state from them. The constructor builds the sections once and subscribes to each
 * one's PropertyChanged. It then relays CheckedCount changes to ItemsCountText, and IsExpanded
 * changes to the two expand-all properties. Executing the step does no work and succeeds at once.
 */
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using WpfUiLib.services;

namespace WpfUiLib.viewModels.wizardSteps.prepareModelStepView
{
    public partial class PrepareModelStepViewModel : WizardStepViewModel
    {
        public PrepareModelStepViewModel(ILogService logService)
            : base(
                  logService,
                  "Getting your Revit model ready for energy modelling",
                  "These are the checks we recommend before transferring your model. Tick them off as you go to track your model update progress. Nothing here is checked automatically, and you can carry on without ticking anything.",
                  "Prepare Model",
                  "Review your model for optimal results."
                  )
        {
            // needed so that we can hide the start button 
            IsCompleted = true;

            // BuildSections is enumerated only here, so these instances are the ones every binding
            // and subscription uses.
            Sections = new ObservableCollection<ChecklistSectionViewModel>(PrepareModelChecklistData.BuildSections());
            foreach(var section in Sections)
            {
                section.PropertyChanged += Section_PropertyChanged;
            }
        }

        //WizardStepViewModel
        public override bool ShowStartButton => false;
        public override bool ShowSeparatorAfter { get => true; }

        public ObservableCollection<ChecklistSectionViewModel> Sections { get; }
        public int TotalChecked => Sections.Sum(s => s.CheckedCount);
        public int TotalItems => Sections.Sum(s => s.TotalCount);
        public string ItemsCountText => $"({TotalChecked}/{TotalItems})";

        /// <summary>
        /// False for an empty list, so the button then reads "Expand all". With one of five
        /// sections expanded the value is also false, and the command expands all five.
        /// </summary>
        public bool AreAllSectionsExpanded => Sections.Count > 0 && Sections.All(s => s.IsExpanded);
        public string ExpandCollapseAllButtonText => AreAllSectionsExpanded ? "Collapse all" : "Expand all";

        private void Section_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A section raises CheckedCount whenever one of its items' IsChecked changes, and this
            // handler relays that as a change to the combined count text.
            if (e.PropertyName == nameof(ChecklistSectionViewModel.CheckedCount))
            {
                OnPropertyChanged(nameof(ItemsCountText));
            }
            else if (e.PropertyName == nameof(ChecklistSectionViewModel.IsExpanded))
            {
                OnPropertyChanged(nameof(AreAllSectionsExpanded));
                OnPropertyChanged(nameof(ExpandCollapseAllButtonText));  
            }
        }

        [RelayCommand]
        private void ToggleExpandCollapseAll()
        {
            // Each assignment raises the section's own IsExpanded change, and the handler above
            // turns that into a refresh of the button text.
            bool newIsExpandedValue = !AreAllSectionsExpanded;
            foreach (var section in Sections)
            {
                section.IsExpanded = newIsExpandedValue;
            }
        }

        /// <summary>
        /// Returns an already completed, successful task; the step performs no model work.
        /// </summary>
        protected override Task<ExecutionResult> ExecuteStepAsync()
        {
            return Task.FromResult(ExecutionResult.Success);
        }
    }
}
