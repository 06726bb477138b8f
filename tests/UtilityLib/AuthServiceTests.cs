/*
 * Checks AuthService against two fakes that record what it asks for. CheckLicence signs in
 * interactively, then passes the token to the authorisation check. An empty token ends the check
 * as UserNotAuthenticated before any lookup. A lookup that throws HttpRequestException becomes
 * FailedToCheck, while OperationCanceledException propagates. Login passes the silent-only flag
 * through and returns the result without the token. Logout signs out and clears the cached
 * authorisation.
 */
using Contracts.Auth;
using UtilityLib.Auth;
using Xunit;
using static Contracts.Auth.AuthTypes;

namespace Tests.UtilityLib;

public class AuthServiceTests
{
    /// <summary>
    /// Sign-in succeeds only for a non-empty token, and the fake records the silentOnly flag it was
    /// given.
    /// </summary>
    private sealed class FakeAuthentication(string token) : IAuthenticationService
    {
        public bool? SilentOnly;
        public bool LoggedOut;

        public Task<LoginAuthResultWithToken> AuthenticateAndAcquireToken(bool silentOnly, CancellationToken cancellationToken)
        {
            SilentOnly = silentOnly;
            return Task.FromResult(new LoginAuthResultWithToken(token != "", token != "" ? LoginResult.Success : LoginResult.Failed, token));
        }

        public Task<LogoutAuthResult> Logout()
        {
            LoggedOut = true;
            return Task.FromResult(new LogoutAuthResult(true, LogoutResult.Success));
        }
    }

    /// <summary>
    /// The fake records the token it checked. The isAuthorised delegate can return a result or
    /// throw to simulate a failed lookup.
    /// </summary>
    private sealed class FakeAuthorisation(Func<bool> isAuthorised) : IAuthorisationService
    {
        public string? CheckedToken;
        public bool Cleared;

        public Task<bool> IsAuthorised(string token, CancellationToken cancellationToken)
        {
            CheckedToken = token;
            return Task.FromResult(isAuthorised());
        }

        /// <summary>
        /// Licence settings are not used here; any call would throw, so these tests show
        /// AuthService never reaches them.
        /// </summary>
        public Task<UserLicenceSettings> GetUserLicenceSettings() => throw new NotSupportedException();
        public Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings) => throw new NotSupportedException();
        public void ClearCachedAuthorisation() => Cleared = true;
    }

    [Theory]
    [InlineData(true, LicenceResult.Valid)]
    [InlineData(false, LicenceResult.Invalid)]
    public async Task CheckLicenceSignsInInteractivelyAndChecksTheToken(bool authorised, LicenceResult expected)
    {
        var authentication = new FakeAuthentication("token-1");
        var authorisation = new FakeAuthorisation(() => authorised);

        var result = await new AuthService(authentication, authorisation).CheckLicence(CancellationToken.None);

        Assert.Equal(new LicenceCheckResult(authorised, expected), result);
        // SilentOnly false means CheckLicence allowed an interactive sign-in.
        Assert.False(authentication.SilentOnly);
        Assert.Equal("token-1", authorisation.CheckedToken);
    }

    [Fact]
    public async Task NoTokenIsNotAuthenticatedAndSkipsTheLicenceLookup()
    {
        var authorisation = new FakeAuthorisation(() => true);

        var result = await new AuthService(new FakeAuthentication(""), authorisation).CheckLicence(CancellationToken.None);

        Assert.Equal(new LicenceCheckResult(false, LicenceResult.UserNotAuthenticated), result);
        // A null CheckedToken means the licence lookup never ran.
        Assert.Null(authorisation.CheckedToken);
    }

    [Fact]
    public async Task FailingLicenceLookupIsFailedToCheck()
    {
        var service = new AuthService(new FakeAuthentication("t"), new FakeAuthorisation(() => throw new HttpRequestException()));

        // The HttpRequestException is turned into a FailedToCheck result instead of being thrown.
        Assert.Equal(new LicenceCheckResult(false, LicenceResult.FailedToCheck), await service.CheckLicence(CancellationToken.None));
    }

    [Fact]
    public async Task CancellationPassesThrough()
    {
        var service = new AuthService(new FakeAuthentication("t"), new FakeAuthorisation(() => throw new OperationCanceledException()));

        // The cancellation is not turned into a result; it propagates to the caller.
        await Assert.ThrowsAsync<OperationCanceledException>(() => service.CheckLicence(CancellationToken.None));
    }

    [Fact]
    public async Task LoginPassesSilentOnlyAndDropsTheToken()
    {
        var authentication = new FakeAuthentication("secret");

        var result = await new AuthService(authentication, new FakeAuthorisation(() => false)).Login(true, CancellationToken.None);

        // The result is exactly a LoginAuthResult, so the token does not leave the service.
        Assert.Equal(typeof(LoginAuthResult), result.GetType());
        Assert.Equal(new LoginAuthResult(true, LoginResult.Success), result);
        Assert.True(authentication.SilentOnly);
    }

    [Fact]
    public async Task LogoutClearsTheCachedAuthorisation()
    {
        var authentication = new FakeAuthentication("t");
        var authorisation = new FakeAuthorisation(() => false);

        await new AuthService(authentication, authorisation).Logout();

        // Logout clears the cached authorisation as well as signing out.
        Assert.True(authorisation.Cleared);
        Assert.True(authentication.LoggedOut);
    }
}
