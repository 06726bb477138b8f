/*
 * Gates the start of work behind a login, a licence check and acceptance of a licence agreement,
 * and also checks for application updates. LoadAsync runs a silent login check and the update
 * check side by side, and the login command runs the same internal routine interactively. That
 * routine sets IsLoggingIn, IsLoggedIn and HasValidLicence, and the toolkit attributes turn those
 * changes into command enable/disable refreshes. Begin is enabled only when the user is logged in
 * and holds a valid licence. In CreateCopy mode it first saves a copy of the document to a chosen
 * path, then raises BeginRequested.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Contracts.Auth;
using static Contracts.Auth.AuthTypes;
using Contracts.Logging;
using Contracts.Revit;
using Contracts.Utility;
using WpfUiLib.services;
using WpfUiLib.windows;
using ILogService = WpfUiLib.services.ILogService;

namespace WpfUiLib.viewModels;

public partial class WelcomeViewModel : ViewModelBase
{
    private readonly IDocumentService _documentService;
    private readonly IAuthService _authService;
    private readonly IUpdateCheckService _updateCheckService;
    private readonly ILogger _internalLogger;
    private readonly ILogService _logService;
    private readonly ISaveCopyFileDialogService _saveCopyFileDialogService;

    /// <summary>
    /// Each login attempt gets a new source here, and LoginAndCheckLicenceInternal disposes and
    /// nulls it when done, so CancelLogin only has an effect while an attempt is running.
    /// </summary>
    private CancellationTokenSource? _loginCancellationTokenSource;
    /// <summary>
    /// Its token is passed only to the update check started by LoadAsync.
    /// </summary>
    private CancellationTokenSource? _updateCheckCancellationTokenSource;

    [ObservableProperty]
    private bool _isUpdateAvailable;

    /// <summary>
    /// True while a login attempt runs, which disables login and Begin and enables CancelLogin
    /// through the CanExecute refreshes listed below.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(LoginAndCheckLicenceCommand))]
    [NotifyCanExecuteChangedFor(nameof(BeginCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelLoginCommand))]
    private bool _isLoggingIn;

    /// <summary>
    /// A change also re-raises CanBegin, so bindings to that computed property update along with
    /// BeginCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(LoginAndCheckLicenceCommand))]
    [NotifyPropertyChangedFor(nameof(CanBegin))]
    [NotifyCanExecuteChangedFor(nameof(BeginCommand))]
    private bool _isLoggedIn;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBegin))]
    [NotifyCanExecuteChangedFor(nameof(BeginCommand))]
    private bool _hasValidLicence;

    [ObservableProperty]
    private ModelEditMode _selectedModelEditMode;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DownloadCentreCommand))]
    private string _latestVersion = string.Empty;

    /// <summary>
    /// DownloadCentreCommand is enabled only while this parses as an absolute URI. The initial
    /// empty string keeps it disabled until an update check supplies a URL.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DownloadCentreCommand))]
    private string _downloadUrl = string.Empty;

    public LogControlViewModel LogControlViewModel { get; }

    public IRelayCommand LogoutCommand { get; }

    public event EventHandler? BeginRequested;

    public string Version { get; }

    /// <summary>
    /// Any mode other than CreateCopy, such as EditThisModel, gets the plain label.
    /// </summary>
    public string BeginButtonText => SelectedModelEditMode != ModelEditMode.CreateCopy ? "Start" : "Save Copy and Start";

    /// <summary>
    /// These two properties act as a radio-button pair. Setting one to true selects its mode, and
    /// setting false is ignored, so unchecking a button never clears the selection. The other
    /// button's true value sets the new mode instead.
    /// </summary>
    public bool IsCreateCopySelected
    {
        get => SelectedModelEditMode == ModelEditMode.CreateCopy;
        set
        {
            if (value)
                SelectedModelEditMode = ModelEditMode.CreateCopy;
        }
    }

    public bool IsEditThisModelSelected
    {
        get => SelectedModelEditMode == ModelEditMode.EditThisModel;
        set
        {
            if (value)
                SelectedModelEditMode = ModelEditMode.EditThisModel;
        }
    }

    /// <summary>
    /// Generated hook for SelectedModelEditMode. The two flags and the button text are computed
    /// from the mode, so they need explicit notifications to refresh bindings.
    /// </summary>
    partial void OnSelectedModelEditModeChanged(ModelEditMode value)
    {
        OnPropertyChanged(nameof(IsCreateCopySelected));
        OnPropertyChanged(nameof(IsEditThisModelSelected));
        OnPropertyChanged(nameof(BeginButtonText));
    }

    /// <summary>
    /// Two log services are taken. The UI one feeds the on-screen log through LogControlViewModel,
    /// and the contracts one yields a logger tagged "UI" for internal warnings and errors.
    /// </summary>
    public WelcomeViewModel(
        IDocumentService documentService,
        IAuthService authService,
        ILogService logService,
        Contracts.Logging.ILogService internalLogService,
        IRelayCommand logoutCommand,
        string version,
        ISaveCopyFileDialogService saveCopyFileDialogService,
        IUpdateCheckService updateCheckService)
    {
        _documentService = documentService;
        _authService = authService;
        _updateCheckService = updateCheckService;
        _logService = logService;
        _internalLogger = internalLogService.GetLoggerForTag("UI");
        _saveCopyFileDialogService = saveCopyFileDialogService;

        LogoutCommand = logoutCommand;
        Version = version;
        IsLoggedIn = false;
        // Setting the mode here also runs OnSelectedModelEditModeChanged, so the flags and the
        // button text start out in step with CreateCopy.
        SelectedModelEditMode = ModelEditMode.CreateCopy;

        LogControlViewModel = new LogControlViewModel(logService);
    }

    public override async Task LoadAsync()
    {
        _logService.AddLog("Checking if user is already logged in...");
        _loginCancellationTokenSource = new CancellationTokenSource();
        _updateCheckCancellationTokenSource = new CancellationTokenSource();
        // Both routines catch their own exceptions, so WhenAll completes once both have finished,
        // whatever their outcome.
        await Task.WhenAll(
            LoginAndCheckLicenceInternal(silentOnly: true, cancellationMessage: "Startup check cancelled.", _loginCancellationTokenSource.Token),
            CheckForUpdateAsync(_updateCheckCancellationTokenSource.Token));
    }

    /// <summary>
    /// The service result is copied into the bound properties before anything is logged. A
    /// cancelled check stays silent, and any other failure goes only to the internal logger,
    /// leaving the earlier URL and update values untouched.
    /// </summary>
    private async Task CheckForUpdateAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var result = await _updateCheckService.CheckForUpdateAsync(Version, cancellationToken);
            DownloadUrl = result.DownloadUrl;
            LatestVersion = result.LatestVersion;
            IsUpdateAvailable = result.IsUpdateAvailable;

            if (result.IsUpdateAvailable)
            {
                // With no display name, the message is built from the version instead; a
                // LatestVersion of 2.1, for example, gives a message naming v.2.1.
                var updateMessage = string.IsNullOrWhiteSpace(result.DisplayName)
                    ? $"DataLink v.{result.LatestVersion} is now available."
                    : $"{result.DisplayName} is now available.";
                _logService.AddLog(updateMessage);
            }
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            _internalLogger.LogWarning($"Failed to check for application updates: {ex.Message}");
        }
    }

    private bool CanOpenDownloadCentre()
        => Uri.TryCreate(DownloadUrl, UriKind.Absolute, out _);

    [RelayCommand(CanExecute = nameof(CanOpenDownloadCentre))]
    private void DownloadCentre()
    {
        // The URL is parsed again to obtain the Uri, and the check also covers the URL changing
        // between the CanExecute query and execution.
        if (!Uri.TryCreate(DownloadUrl, UriKind.Absolute, out var uri))
        {
            _internalLogger.LogWarning($"Cannot open Download Centre - invalid URL: '{DownloadUrl}'");
            return;
        }
        try
        {
            // UseShellExecute hands the URL to the operating system's default handler rather than
            // trying to start it as an executable.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uri.ToString()) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            _internalLogger.LogWarning($"Failed to open the Download Centre: {ex.Message}");
        }
    }

    /// <summary>
    /// Login is enabled only when no attempt is running and the user is not logged in.
    /// </summary>
    private bool CanLogin() => !IsLoggingIn && !IsLoggedIn;

    [RelayCommand(CanExecute = nameof(CanLogin))]
    private async Task LoginAndCheckLicence()
    {
        _logService.AddLog("Beginning login process...");
        // A fresh source is created for this attempt so that CancelLogin targets it.
        _loginCancellationTokenSource = new CancellationTokenSource();
        await LoginAndCheckLicenceInternal(silentOnly: false, cancellationMessage: "Login cancelled.", _loginCancellationTokenSource.Token);
    }

    public bool CanBegin => IsLoggedIn && HasValidLicence;

    [RelayCommand(CanExecute = nameof(CanBegin))]
    private async Task Begin()
    {
        // EditThisModel skips the copy step and goes straight to raising BeginRequested.
        if (SelectedModelEditMode == ModelEditMode.CreateCopy)
        {
            _logService.AddLog("Opening file selector to create a copy of your model...");

            string filePath;
            try
            {
                var documentInfo = await _documentService.GetDocumentInfoAsync();
                filePath = _saveCopyFileDialogService.Show(documentInfo);
                // An empty or whitespace path is treated as the user cancelling the dialog.
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    _logService.AddWarningLog("Save as a copy has been cancelled.");
                    return;
                }
            }
            catch (Exception exception)
            {
                // If fetching the document info or showing the dialog fails, the user sees a
                // generic message and the exception text goes only to the internal log.
                _logService.AddErrorLog("An error occurred when trying to show the Save Copy As dialog.");
                _internalLogger.LogError($"An error occurred when trying to show the Save Copy As dialog: {exception.Message}");
                return;
            }

            var saveAsResult = await _documentService.SaveAsToPathAsync(filePath, true);
            // A failed save is mapped to a user message by AddSaveAsErrorLog, and BeginRequested
            // is not raised.
            if (!saveAsResult.Success)
            {
                AddSaveAsErrorLog(saveAsResult);
                return;
            }

            _logService.AddSuccessLog("Model copy saved successfully.");
        }

        OnBeginRequested();
    }

    private bool CanCancelLogin() => IsLoggingIn;

    [RelayCommand(CanExecute = nameof(CanCancelLogin))]
    private void CancelLogin()
    {
        // The null-conditional is needed because the source is nulled after each attempt.
        // Cancelling surfaces as an OperationCanceledException inside
        // LoginAndCheckLicenceInternal.
        _loginCancellationTokenSource?.Cancel();
    }

    private void OnBeginRequested()
        => BeginRequested?.Invoke(this, EventArgs.Empty);

    private void AddSaveAsErrorLog(SaveAsResult saveAsResult)
    {
        // Each known error type gets its own message, and any other value falls through to the
        // generic default.
        switch (saveAsResult.ErrorType)
        {
            case SaveAsErrorType.NoActiveDocument:
                _logService.AddErrorLog("Failed to save a copy of the model - no active document was found. Please try again.");
                break;
            case SaveAsErrorType.InvalidFilePath:
                _logService.AddErrorLog("Failed to save a copy of the model - invalid file path selected. Please try again.");
                break;
            case SaveAsErrorType.FileAlreadyExists:
                _logService.AddErrorLog("Failed to save a copy of the model - file already exists. Please select a different file name or location.");
                break;
            case SaveAsErrorType.SaveOperationFailed:
                _logService.AddErrorLog("Failed to save the copy of the model. Please try again.");
                break;
            default:
                _logService.AddErrorLog("An unknown error occurred while trying to save a copy of the model. Please try again.");
                break;
        }
    }

    /// <summary>
    /// With silentOnly set, success means an existing session was found. InteractiveLoginRequired is
    /// the expected startup outcome and is logged as plain info, not as an error.
    /// </summary>
    private void AddLoginResultLog(LoginAuthResult authResult, bool silentOnly)
    {
        if (authResult.isSuccess)
        {
            if (silentOnly)
            {
                _logService.AddLog("You are already logged in.");
            }
            else
            {
                _logService.AddSuccessLog("Successfully logged in.");
            }
        }
        else
        {
            if (authResult.result == LoginResult.InteractiveLoginRequired)
            {
                _logService.AddLog("You are not already logged in. Please log in.");
            }
            else
            {
                _logService.AddErrorLog("We couldn't sign you in. Please verify your network connection and try again.");
            }
        }
    }

    private void AddCheckLicenceResultLog(LicenceCheckResult licenceResult)
    {
        // Only these three failure kinds produce a log entry; any other result value logs nothing
        // here.
        if (licenceResult.result == LicenceResult.UserNotAuthenticated)
        {
            _logService.AddErrorLog("Failed to re-authenticate user. Please log in again.");
        }
        else if (licenceResult.result == LicenceResult.Invalid)
        {
            // The warning is assembled from leading text, a link target, the link text and
            // trailing text.
            _logService.AddWarningLog("This add-in requires an active licence. To buy one, ", "https://register.example/register-interest?utm_source=product", "register your interest here.", " To use an existing licence, update it or contact your administrator.");
        }
        else if (licenceResult.result == LicenceResult.FailedToCheck)
        {
            _logService.AddErrorLog("An error occurred when trying to check your licence. Please check your internet connection and try again.");
        }
    }

    /// <summary>
    /// Shared by the silent startup check and the interactive login command. It clears the login
    /// and licence state first, so Begin is disabled for the duration of the attempt. It then logs
    /// in and checks the licence, and if the licence is valid but the agreement has not been
    /// accepted, it shows the agreement. A failed licence check leaves the user logged in without a
    /// licence, while cancellation or an exception leaves them logged out.
    /// </summary>
    private async Task LoginAndCheckLicenceInternal(bool silentOnly, string? cancellationMessage = null, CancellationToken cancellationToken = default)
    {
        IsLoggingIn = true;
        IsLoggedIn = false;
        HasValidLicence = false;
        // Starts as true so that a previously accepted agreement does not block the licence.
        bool eulaResult = true;

        try
        {
            var authResult = await _authService.Login(silentOnly, cancellationToken);
            AddLoginResultLog(authResult, silentOnly);
            IsLoggedIn = authResult.isSuccess;
            if (!authResult.isSuccess)
            {
                return;
            }

            var licenceResult = await _authService.CheckLicence(cancellationToken);
            if (licenceResult.isSuccess)
            {
                // No cancellation token is passed here, so cancelling cannot interrupt this call.
                var userLicenceSettings = await _authService.GetUserLicenceSettings();
                if (!userLicenceSettings.LicenceAccepted)
                {
                    eulaResult = await ShowAndHandleLicenceAgreement(userLicenceSettings);
                }
            }
            else
            {
                AddCheckLicenceResultLog(licenceResult);
            }

            // Both results must hold. For example, a valid licence with a declined agreement gives
            // false, so no success message is logged and HasValidLicence stays false.
            if (licenceResult.isSuccess & eulaResult)
            {
                _logService.AddSuccessLog("Active licence verified.");
            }
            HasValidLicence = licenceResult.isSuccess & eulaResult;
        }
        catch (OperationCanceledException)
        {
            IsLoggedIn = false;

            if (!string.IsNullOrEmpty(cancellationMessage))
            {
                _logService.AddWarningLog(cancellationMessage);
            }
        }
        catch (Exception)
        {
            IsLoggedIn = false;
            _logService.AddErrorLog("An unexpected error occurred. Please try again.");
        }
        finally
        {
            // Always runs, which re-enables login and disables cancel. The source is disposed and
            // nulled, so a later CancelLogin does nothing.
            IsLoggingIn = false;
            _loginCancellationTokenSource?.Dispose();
            _loginCancellationTokenSource = null;
        }
    }

    /// <summary>
    /// Returns true only when the agreement window is accepted and that acceptance is saved. A
    /// missing agreement file path fails early, with a message that depends on whether an agreement
    /// type name is present.
    /// </summary>
    private async Task<bool> ShowAndHandleLicenceAgreement(UserLicenceSettings userLicenceSettings)
    {
        var eulaName = userLicenceSettings.EulaType;
        var eulaPath = userLicenceSettings.LicenceAgreementFile;

        if (string.IsNullOrEmpty(eulaPath))
        {
            if (string.IsNullOrEmpty(eulaName))
            {
                _logService.AddErrorLog("We couldn't find a valid licence type. Please contact support.");
            }
            else
            {
                _logService.AddErrorLog($"A licence of EULA type {eulaName} is not valid for this add-in. Please contact support.");
            }
            return false;
        }

        var licenceWindow = new LicenceAgreementWindow(eulaPath, eulaName);
        var result = licenceWindow.ShowDialog();
        // ShowDialog returns a nullable bool, and both a true result and the window's Accepted
        // flag are required, so closing the window counts as declining.
        if (result == true && licenceWindow.Accepted)
        {
            // Acceptance is stored with the same type and file, which lets a later
            // GetUserLicenceSettings report LicenceAccepted.
            var isEulaSaved = await _authService.SaveUserLicenceSettings(new UserLicenceSettings(true, eulaName, eulaPath));
            if (!isEulaSaved)
            {
                _logService.AddErrorLog("An error occurred while saving your licence agreement acceptance. Please try again or contact support.");
                return false;
            }
        }
        else
        {
            _logService.AddWarningLog("You must accept the licence agreement to use this add-in.");
            return false;
        }
        return true;
    }
}
