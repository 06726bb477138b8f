/*
 * Drives WelcomeViewModel with fakes for sign-in, licence, document, save dialog and update check,
 * and judges it by its commands, flags, BeginRequested and the last UI log entry. LoadAsync makes
 * a silent sign-in and then a licence check; the fake never grants a licence, so the Begin tests
 * execute BeginCommand directly. Begin either raises BeginRequested at once for the
 * edit-this-model choice, or first asks the dialog for a path and saves a copy there, stopping
 * with a logged message when the dialog is cancelled or throws, or when the save fails.
 */
using CommunityToolkit.Mvvm.Input;
using Contracts.Auth;
using Contracts.Revit;
using Contracts.Utility;
using WpfUiLib.classes;
using WpfUiLib.services;
using WpfUiLib.viewModels;
using Xunit;
using static Contracts.Auth.AuthTypes;

namespace Tests.WpfUiLib;

public class WelcomeViewModelTests
{
    /// <summary>
    /// Answers sign-in as told; its licence check never grants a licence.
    /// </summary>
    private sealed class FakeAuth(LoginAuthResult login, LicenceResult licence) : IAuthService
    {
        /// <summary>
        /// One entry per Login call, holding its silentOnly flag.
        /// </summary>
        public readonly List<bool> LoginCalls = new();

        public Task<LoginAuthResult> Login(bool silentOnly, CancellationToken cancellationToken)
        {
            LoginCalls.Add(silentOnly);
            return Task.FromResult(login);
        }

        public Task<LicenceCheckResult> CheckLicence(CancellationToken cancellationToken)
            => Task.FromResult(new LicenceCheckResult(false, licence));

        /// <summary>
        /// Throws, so reaching it would mean taking a path that only a granted licence should open.
        /// </summary>
        public Task<UserLicenceSettings> GetUserLicenceSettings() => throw new InvalidOperationException("not reached without a licence");
        public Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings) => Task.FromResult(false);
        public Task<LogoutAuthResult> Logout() => Task.FromResult(new LogoutAuthResult(true, LogoutResult.Success));
    }

    /// <summary>
    /// Reports the caller's own version as latest, so no update is offered.
    /// </summary>
    private sealed class NoUpdate : IUpdateCheckService
    {
        public Task<UpdateCheckResult> CheckForUpdateAsync(string currentVersion, CancellationToken cancellationToken)
            => Task.FromResult(new UpdateCheckResult(false, currentVersion, "", ""));
    }

    private sealed class FakeDocument(SaveAsResult saveResult) : IDocumentService
    {
        public readonly List<(string Path, bool Overwrite)> Saves = new();

        /// <summary>
        /// A fixed document path, which the copy test turns into the dialog's answer.
        /// </summary>
        public Task<DocumentInfo> GetDocumentInfoAsync() => Task.FromResult(new DocumentInfo("guid", "House.rvt", "/models/House.rvt"));

        public Task<SaveAsResult> SaveAsToPathAsync(string newFilePath, bool overwriteExistingFile = false)
        {
            Saves.Add((newFilePath, overwriteExistingFile));
            return Task.FromResult(saveResult);
        }

        public void Dispose() { }
    }

    private sealed class FakeDialog(Func<DocumentInfo, string?> answer) : ISaveCopyFileDialogService
    {
        public int Shown;

        public string Show(DocumentInfo documentInfo)
        {
            Shown++;
            // A null answer passes through as a cancelled dialog; the answer function may also
            // throw.
            return answer(documentInfo)!;
        }
    }

    /// <summary>
    /// xUnit builds a new instance per test, so each test reads only its own log.
    /// </summary>
    private readonly UiLogService _log = NullInternalLog.NewUiLog();

    /// <summary>
    /// By default the save succeeds and the dialog is cancelled.
    /// </summary>
    private WelcomeViewModel NewViewModel(IAuthService auth, IDocumentService? document = null, ISaveCopyFileDialogService? dialog = null)
        => new(document ?? new FakeDocument(new SaveAsResult(true)), auth, _log, new NullInternalLog(),
               new RelayCommand(() => { }), "1.0.0", dialog ?? new FakeDialog(_ => null), new NoUpdate());

    private static FakeAuth NoLicence() => new(new LoginAuthResult(true, LoginResult.Success), LicenceResult.Invalid);

    [Theory]
    [InlineData(LoginResult.InteractiveLoginRequired, LogLevel.Default, "You are not already logged in. Please log in.")]
    [InlineData(LoginResult.Failed, LogLevel.Error, "We couldn't sign you in. Please verify your network connection and try again.")]
    public async Task StartupCheckWithoutSessionLeavesUserLoggedOutAndBeginDisabled(LoginResult result, LogLevel level, string message)
    {
        var auth = new FakeAuth(new LoginAuthResult(false, result), LicenceResult.Invalid);
        var vm = NewViewModel(auth);

        await vm.LoadAsync();

        // Startup makes exactly one sign-in attempt, and it is silent.
        Assert.Equal(new[] { true }, auth.LoginCalls);
        Assert.False(vm.IsLoggedIn);
        Assert.False(vm.IsLoggingIn);
        Assert.False(vm.BeginCommand.CanExecute(null));
        // Begin stays disabled while signing in again remains available.
        Assert.True(vm.LoginAndCheckLicenceCommand.CanExecute(null));
        Assert.Equal((level, message), (_log.Last().LogLevel, _log.Last().Message));
    }

    [Theory]
    [InlineData(LicenceResult.UserNotAuthenticated, LogLevel.Error, "Failed to re-authenticate user. Please log in again.")]
    [InlineData(LicenceResult.Invalid, LogLevel.Warning, "This add-in requires an active licence. To buy one, register your interest here. To use an existing licence, update it or contact your administrator.")]
    [InlineData(LicenceResult.FailedToCheck, LogLevel.Error, "An error occurred when trying to check your licence. Please check your internet connection and try again.")]
    public async Task StartupCheckLicenceRefusedKeepsBeginDisabledAndLogsWhy(LicenceResult refusal, LogLevel level, string message)
    {
        // Sign-in succeeds, so only the licence answer differs across rows.
        var vm = NewViewModel(new FakeAuth(new LoginAuthResult(true, LoginResult.Success), refusal));

        await vm.LoadAsync();

        Assert.True(vm.IsLoggedIn);
        Assert.False(vm.HasValidLicence);
        Assert.False(vm.BeginCommand.CanExecute(null));
        // Sign-in succeeded, so this line is logged, while the last entry is the licence refusal
        // and no success message appears.
        Assert.Contains("You are already logged in.", _log.Messages());
        Assert.Equal((level, message), (_log.Last().LogLevel, _log.Last().Message));
        Assert.DoesNotContain("Active licence verified.", _log.Messages());
    }

    // Begin is run through its command directly: the licence double never grants, so the button
    // itself stays disabled.
    [Fact]
    public async Task BeginEditThisModelRaisesBeginRequestedWithoutSaving()
    {
        var document = new FakeDocument(new SaveAsResult(true));
        var dialog = new FakeDialog(_ => "/models/unused.rvt");
        var vm = NewViewModel(NoLicence(), document, dialog);
        int begun = 0;
        vm.BeginRequested += (_, _) => begun++;

        // Choosing to edit this model switches the button text to Start and skips both the dialog
        // and the save.
        vm.IsEditThisModelSelected = true;
        await vm.BeginCommand.ExecuteAsync(null);

        Assert.Equal("Start", vm.BeginButtonText);
        Assert.Equal(1, begun);
        Assert.Equal(0, dialog.Shown);
        Assert.Empty(document.Saves);
    }

    [Fact]
    public async Task BeginCreateCopySavesChosenPathThenRaisesBeginRequested()
    {
        var document = new FakeDocument(new SaveAsResult(true));
        // The dialog answer is /models/House.rvt with its extension removed plus _copy.rvt, giving
        // /models/House_copy.rvt.
        var vm = NewViewModel(NoLicence(), document, new FakeDialog(info => Path.ChangeExtension(info.Path, null) + "_copy.rvt"));
        int begun = 0;
        vm.BeginRequested += (_, _) => begun++;

        // No choice is made, so the default copy mode runs.
        await vm.BeginCommand.ExecuteAsync(null);

        Assert.Equal("Save Copy and Start", vm.BeginButtonText);
        // The chosen path is saved once, with overwrite set.
        Assert.Equal(new[] { ("/models/House_copy.rvt", true) }, document.Saves);
        Assert.Equal("Model copy saved successfully.", _log.Last().Message);
        Assert.Equal(1, begun);
    }

    [Theory]
    [InlineData(false, LogLevel.Warning, "Save as a copy has been cancelled.")]
    [InlineData(true, LogLevel.Error, "An error occurred when trying to show the Save Copy As dialog.")]
    public async Task BeginCreateCopyCancelledOrFailedDialogNeitherSavesNorBegins(bool dialogThrows, LogLevel level, string message)
    {
        var document = new FakeDocument(new SaveAsResult(true));
        // A null answer is a cancelled dialog and gives a warning, and a thrown exception gives an
        // error; either way the run stops before any save.
        var vm = NewViewModel(NoLicence(), document, new FakeDialog(_ => dialogThrows ? throw new InvalidOperationException("no window") : null));
        int begun = 0;
        vm.BeginRequested += (_, _) => begun++;

        await vm.BeginCommand.ExecuteAsync(null);

        Assert.Equal((level, message), (_log.Last().LogLevel, _log.Last().Message));
        Assert.Empty(document.Saves);
        Assert.Equal(0, begun);
    }

    /// <summary>
    /// Each SaveAsErrorType has its own message, and a failed save with no error type gets the
    /// general one.
    /// </summary>
    [Theory]
    [InlineData(SaveAsErrorType.NoActiveDocument, "Failed to save a copy of the model - no active document was found. Please try again.")]
    [InlineData(SaveAsErrorType.InvalidFilePath, "Failed to save a copy of the model - invalid file path selected. Please try again.")]
    [InlineData(SaveAsErrorType.FileAlreadyExists, "Failed to save a copy of the model - file already exists. Please select a different file name or location.")]
    [InlineData(SaveAsErrorType.SaveOperationFailed, "Failed to save the copy of the model. Please try again.")]
    [InlineData(null, "An unknown error occurred while trying to save a copy of the model. Please try again.")]
    public async Task BeginCreateCopySaveErrorLogsItsMessageAndDoesNotBegin(SaveAsErrorType? error, string message)
    {
        var vm = NewViewModel(NoLicence(), new FakeDocument(new SaveAsResult(false, error)), new FakeDialog(_ => "/models/copy.rvt"));
        int begun = 0;
        vm.BeginRequested += (_, _) => begun++;

        await vm.BeginCommand.ExecuteAsync(null);

        Assert.Equal((LogLevel.Error, message), (_log.Last().LogLevel, _log.Last().Message));
        Assert.Equal(0, begun);
    }
}
