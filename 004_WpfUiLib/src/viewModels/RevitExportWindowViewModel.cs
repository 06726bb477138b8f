/*
 * Builds the welcome page and the wizard page from the injected services, shows the welcome page
 * first, and switches CurrentViewModel to the wizard when the welcome page raises BeginRequested.
 * Both pages share one UiLogService wrapped around the internal log service and receive this
 * object's LogoutCommand, so executing that command from either page runs Logout here. A
 * successful logout returns to the welcome page. The wizard's FinishRequested is re-raised as this
 * object's own event for the window to act on. Dispose unhooks both page events and disposes every
 * injected service.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using WpfUiLib.classes;
using WpfUiLib.services;

using Contracts.Auth;
using Contracts.MTE;
using Contracts.Revit;
using Contracts.Utility;

namespace WpfUiLib.viewModels;

/// <summary>
/// Root view model for the export wizard window. Hosts the welcome page and the
/// wizard, swaps between them as <see cref="CurrentViewModel"/>, and
/// surfaces the finish request as an event the window acts on.
/// </summary>
public partial class RevitExportWindowViewModel : ViewModelBase, IDisposable
{
    private readonly ICentralServices _services;
    private readonly IDocumentService _documentService;
    private readonly ILevelService _levelService;
    private readonly IRoomsAndSpacesService _roomsAndSpacesService;
    private readonly IEamService _eamService;
    private readonly ISharedModelProducer _modelProducer;
    private readonly ISharedModelConsumer _modelConsumer;

    /// <summary>
    /// Shared by both pages and exposed through LogService, so both pages write to the same log.
    /// </summary>
    private readonly UiLogService _logService;

    private readonly WelcomeViewModel _welcomeViewModel;
    private readonly WizardViewModel _wizardViewModel;

    [ObservableProperty]
    private ViewModelBase _currentViewModel;

    /// <summary>
    /// Drives CanLogout; NotifyCanExecuteChangedFor makes LogoutCommand re-query its enabled state
    /// each time this flips, so the command is disabled while a logout is running.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(LogoutCommand))]
    private bool _isLoggingOut;
    public RevitExportWindowViewModel(
        ICentralServices services,
        IDocumentService documentService,
        ILevelService levelService,
        IRoomsAndSpacesService roomsAndSpacesService,
        IEamService eamService,
        ISharedModelProducer modelProducer,
        ISharedModelConsumer modelConsumer)
    {
        _services = services;
        _documentService = documentService;
        _levelService = levelService;
        _roomsAndSpacesService = roomsAndSpacesService;
        _eamService = eamService;
        _modelProducer = modelProducer;
        _modelConsumer = modelConsumer;
        _logService = new UiLogService(_services.InternalLogService);

        string ifcOpenVersion = services.IXRARIXSyncVersion;

        //Creates and configures the welcome view model
        _welcomeViewModel = new WelcomeViewModel(
            documentService,
            _services.AuthService,
            _logService,
            _services.InternalLogService,
            LogoutCommand,
            ifcOpenVersion,
            new SaveCopyFileDialogService(),
            _services.UpdateCheckService);
        _welcomeViewModel.BeginRequested += OnBeginRequested;
        //Creates and configures the wizard view model
        _wizardViewModel = new WizardViewModel(
            _documentService,
            _levelService,
            _roomsAndSpacesService,
            _eamService,
            _modelProducer,
            _modelConsumer,
            _logService,
            LogoutCommand,
            ifcOpenVersion);
        _wizardViewModel.FinishRequested += OnFinishRequested;
        //Sets the welcome view model as the default current view model
        CurrentViewModel = _welcomeViewModel;
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            _welcomeViewModel.BeginRequested -= OnBeginRequested;
            _wizardViewModel.FinishRequested -= OnFinishRequested;
            // The injected services are disposed here too, so the instances passed to the
            // constructor are not usable after this object is disposed.
            _documentService.Dispose();
            _levelService.Dispose();
            _roomsAndSpacesService.Dispose();
            _eamService.Dispose();
            _modelProducer.Dispose();
            _modelConsumer.Dispose();
            _services.Dispose();
        }
    }

    public UiLogService LogService => _logService;
    public override async Task LoadAsync()
    {
        // Loads both pages concurrently; the returned task completes once both have finished and
        // carries the exception if either load fails.
        await Task.WhenAll(
            _welcomeViewModel.LoadAsync(),
            _wizardViewModel.LoadAsync());
    }
    private bool CanLogout()
    {
        return !IsLoggingOut;
    }
    [RelayCommand(CanExecute = nameof(CanLogout))]
    public async Task Logout()
    {
        // The command stays disabled until the finally block resets this, whatever the outcome.
        IsLoggingOut = true;

        try
        {
            _logService.AddLog("Logging user out...");

            AuthTypes.AuthResult result = await _services.AuthService.Logout();

            if (result.isSuccess)
            {
                _logService.AddSuccessLog("User is logged out.");

                _welcomeViewModel.IsLoggedIn = false;

                CurrentViewModel = _welcomeViewModel;
            }
            else
            {
                // A failed result leaves the user on the current page with the login state
                // unchanged.
                _logService.AddErrorLog("Logout failed.");
            }
        }
        catch (Exception)
        {
            // An exception is handled like a completed logout: the welcome page is marked logged
            // out and shown again.
            _logService.AddErrorLog("Logout failed.");

            _welcomeViewModel.IsLoggedIn = false;

            CurrentViewModel = _welcomeViewModel;
        }
        finally
        {
            IsLoggingOut = false;
        }
    }
    private void OnBeginRequested(object? sender, EventArgs e)
    {
        CurrentViewModel = _wizardViewModel;
    }
    public event EventHandler? FinishRequested;

    private void OnFinishRequested(object? sender, EventArgs e)
    {
        // Re-raised with this object as sender, so the window needs to subscribe only here.
        FinishRequested?.Invoke(this, EventArgs.Empty);
    }
}
