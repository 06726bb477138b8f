/*
 * Runs a fixed five-step wizard in which the user can only move forward once the current step
 * reports completion, and can finish only on the last completed step. The constructor builds the
 * steps and subscribes to three signals from each one. Completion changes re-evaluate Next and
 * Finish. Running-state changes of a step's start command re-evaluate Back. A step being started
 * clears completion from that step onward. Navigation moves one index at a time and recomputes
 * which of Back, Next and Finish are shown.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Contracts.MTE;
using Contracts.Revit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using WpfUiLib.services;
using WpfUiLib.viewModels.wizardSteps;
using WpfUiLib.viewModels.wizardSteps.prepareModelStepView;

namespace WpfUiLib.viewModels
{
    public partial class WizardViewModel : ViewModelBase
    {
        /// <summary>
        /// Order here is the order the user walks through; indices 0 to 4, so index 4 is the only
        /// one where Finish can apply.
        /// </summary>
        private readonly List<WizardStepViewModel> _steps;

        public LogControlViewModel LogControlViewModel { get; }
        public IRelayCommand LogoutCommand { get; }

        public string Version { get; }
        public IReadOnlyList<WizardStepViewModel> Steps => _steps;

        /// <summary>
        /// Raised only by the Finish command; whatever owns the wizard decides what finishing
        /// means.
        /// </summary>
        public event EventHandler? FinishRequested;

        [ObservableProperty] private int _currentStepIndex;
        [ObservableProperty] private WizardStepViewModel? _currentStepViewModel;

        [ObservableProperty] private bool _showNextButton = true;
        [ObservableProperty] private bool _showBackButton;
        [ObservableProperty] private bool _showFinishButton;

        public WizardViewModel(
            IDocumentService documentService,
            ILevelService levelService,
            IRoomsAndSpacesService roomsAndSpacesService,
            IEamService eamService,
            ISharedModelProducer modelProducer,
            ISharedModelConsumer modelConsumer,
            ILogService logService,
            IRelayCommand logoutCommand,
            string version)
        {
            LogoutCommand = logoutCommand;
            Version = version;

            LogControlViewModel = new LogControlViewModel(logService);
            // Every navigation check compares against _steps.Count - 1, so adding or removing a
            // step here moves the Finish position automatically.
            _steps = new List<WizardStepViewModel>
            {
                new PrepareModelStepViewModel(logService),
                new CheckLevelsStepViewModel(levelService, logService),
                new CheckRoomsSpacesStepViewModel(roomsAndSpacesService, logService),
                new GenerateEamStepViewModel(logService, eamService),
                new ExportModelStepViewModel(documentService, modelProducer, modelConsumer, logService)
            };

            foreach (WizardStepViewModel step in _steps)
            {
                step.PropertyChanged += Step_PropertyChanged;
                ((INotifyPropertyChanged)step.StartCommand).PropertyChanged += StartCommand_PropertyChanged;
                step.Started += Step_Started;
            }

            // Sets the backing field directly, so no change notification is raised for the index
            // during construction.
            _currentStepIndex = 0;
            CurrentStepViewModel = _steps[_currentStepIndex];
            UpdateNavigationButtonVisibility();
        }

        private void Step_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(WizardStepViewModel.IsCompleted))
            {
                NextCommand.NotifyCanExecuteChanged();
                FinishCommand.NotifyCanExecuteChanged();
            }
        }

        private void Step_Started(object? sender, EventArgs e)
        {
            // Restarting step 2 (index 1) of 5 sets IsCompleted false on indices 1 through 4, so
            // later results must be regenerated before the user can advance past them again.
            int startedStepIndex = _steps.IndexOf((WizardStepViewModel)sender!);
            for (int i = startedStepIndex; i < _steps.Count; i++)
            {
                _steps[i].IsCompleted = false;
            }
        }

        private void StartCommand_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only IsRunning matters, because CanGoBack blocks going back while the current step's
            // command is running.
            if (e.PropertyName == nameof(IAsyncRelayCommand.IsRunning))
            {
                BackCommand.NotifyCanExecuteChanged();
            }
        }

        [RelayCommand(CanExecute = nameof(CanGoBack))]
        private void Back()
        {
            if (CurrentStepIndex > 0)
            {
                CurrentStepIndex--;
                CurrentStepViewModel = _steps[CurrentStepIndex];
                UpdateNavigationButtonVisibility();
                // All three commands are refreshed because each CanExecute depends on the index
                // and on the step that just became current.
                BackCommand.NotifyCanExecuteChanged();
                NextCommand.NotifyCanExecuteChanged();
                FinishCommand.NotifyCanExecuteChanged();
            }
        }

        private bool CanGoBack()
        {
            // A null current step counts as not running, so only a running command blocks going
            // back.
            return CurrentStepIndex > 0 && CurrentStepViewModel?.StartCommand.IsRunning != true;
        }

        [RelayCommand(CanExecute = nameof(CanFinish))]
        private void Finish()
        {
            FinishRequested?.Invoke(this, EventArgs.Empty);
        }

        private bool CanFinish()
        {
            // On the last index (4) with its step completed; a null step counts as not completed.
            return (CurrentStepIndex == _steps.Count - 1) && (CurrentStepViewModel?.IsCompleted ?? false);
        }

        [RelayCommand(CanExecute = nameof(CanGoNext))]
        private void Next()
        {
            if (CurrentStepIndex < _steps.Count - 1)
            {
                CurrentStepIndex++;
                CurrentStepViewModel = _steps[CurrentStepIndex];
                UpdateNavigationButtonVisibility();
                BackCommand.NotifyCanExecuteChanged();
                NextCommand.NotifyCanExecuteChanged();
                FinishCommand.NotifyCanExecuteChanged();
            }
        }

        private bool CanGoNext()
        {
            // Requires the current step to be completed and not the last one, so the last step can
            // only finish.
            return (CurrentStepViewModel?.IsCompleted ?? false) && CurrentStepIndex < _steps.Count - 1;
        }

        private void UpdateNavigationButtonVisibility()
        {
            // Next and Finish are mutually exclusive. At index 0 only Next shows; at index 4 Back
            // and Finish show.
            ShowNextButton = CurrentStepIndex < _steps.Count - 1;
            ShowBackButton = CurrentStepIndex > 0;
            ShowFinishButton = CurrentStepIndex == _steps.Count - 1;
        }
    }
}
