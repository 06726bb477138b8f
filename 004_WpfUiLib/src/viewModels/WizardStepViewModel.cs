/*
 * Base class for one wizard step. It holds the step's display texts and a completion flag, and
 * runs the subclass's work through a generated Start command. StartAsync raises Started before
 * calling ExecuteStepAsync, then marks the step completed only on Success. Exceptions are written
 * to the log instead of escaping the command.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Threading.Tasks;
using WpfUiLib.services;

namespace WpfUiLib.viewModels;

public abstract partial class WizardStepViewModel : ViewModelBase
{
    protected readonly ILogService _logService;

    [ObservableProperty]
    private bool _isCompleted;

    public string Title { get; }
    public string Description { get; }
    public string SidebarTitle { get; }
    public string SidebarDescription { get; }
    public virtual bool ShowStartButton => true;
    public virtual bool ShowSeparatorAfter => false;
    public string AutomationId { get; }

    public event EventHandler? Started;

    protected WizardStepViewModel(ILogService logService, string title,
                                string description, string sidebarTitle,
                                string sidebarDescription)
    {
        _logService = logService;
        Title = title;
        Description = description;
        SidebarTitle = sidebarTitle;
        SidebarDescription = sidebarDescription;
        // Uses the runtime type name, so each subclass gets a distinct identifier without passing
        // one in.
        AutomationId = GetType().Name;
    }

    [RelayCommand]
    private async Task StartAsync()
    {
        Started?.Invoke(this, EventArgs.Empty);
        try
        {
            var result = await ExecuteStepAsync();
            // A Failure result sets IsCompleted back to false after an earlier success, while an
            // exception leaves it unchanged.
            IsCompleted = result == ExecutionResult.Success;
        }
        catch (Exception ex)
        {
            _logService.AddErrorLog($"Error: {ex.Message}");
        }
    }

    protected abstract Task<ExecutionResult> ExecuteStepAsync();

    protected enum ExecutionResult { Success, Failure}

}
