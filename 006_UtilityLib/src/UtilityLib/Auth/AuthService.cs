/*
 * Combines an authentication service and an authorisation service behind one interface.
 * CheckLicence first acquires an access token, then asks the authorisation service whether that
 * token is licensed, and maps the outcome to a LicenceResult. Login forwards only the success flag
 * and result of token acquisition. Logout clears the authorisation cache before signing out. The
 * licence-settings methods pass straight through to the authorisation service.
 */
using Contracts.Auth;
using static Contracts.Auth.AuthTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace UtilityLib.Auth
{
    /// <summary>
    /// Top-level Microsoft login + API permission check for an add-in process with an MLP login.
    /// </summary>
    public class AuthService : IAuthService
    {
        private readonly IAuthenticationService _authenticationService;

        private readonly IAuthorisationService _authorisationService;

        public AuthService(IAuthenticationService authenticationService, IAuthorisationService authorisationService)
        {
            _authenticationService = authenticationService;
            _authorisationService = authorisationService;
        }

        /// <inheritdoc />
        public async Task<LicenceCheckResult> CheckLicence(CancellationToken cancellationToken)
        {
            // Passes false in the position where Login forwards its silentOnly argument.
            LoginAuthResultWithToken authResult =
                await _authenticationService.AuthenticateAndAcquireToken(false, cancellationToken);

            var accessToken = authResult.accessToken;
            // A null or empty token ends the check here as UserNotAuthenticated, and the
            // authorisation service is never called.
            if (string.IsNullOrEmpty(accessToken))
                return new LicenceCheckResult(false, LicenceResult.UserNotAuthenticated);

            bool authorised;
            try
            {
                authorised = await _authorisationService.IsAuthorised(accessToken, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown ahead of the catch-all below; otherwise it would be
                // swallowed and reported as FailedToCheck.
                throw;
            }
            catch
            {
                // Any other failure becomes FailedToCheck rather than Invalid, so callers can tell
                // an unreachable check apart from a denied licence.
                return new LicenceCheckResult(false, LicenceResult.FailedToCheck);
            }


            // The licence is Valid only when IsAuthorised returns true, and Invalid otherwise.
            return new LicenceCheckResult(authorised, authorised ? LicenceResult.Valid : LicenceResult.Invalid);
        }

        /// <inheritdoc />
        public async Task<LoginAuthResult> Login(bool silentOnly, CancellationToken cancellationToken)
        {
            // Propagate the failed result from AuthenticateAndAcquireToken directly (it returns LoginAuthResultWithToken).
            LoginAuthResultWithToken authenticated =
                await _authenticationService.AuthenticateAndAcquireToken(silentOnly, cancellationToken);
            // Only isSuccess and result are copied across, so the acquired token is not exposed to
            // callers of Login.
            return new LoginAuthResult(authenticated.isSuccess, authenticated.result);
        }

        /// <inheritdoc />
        public Task<LogoutAuthResult> Logout()
        {
            // The cache is cleared first so that a later CheckLicence cannot reuse an
            // authorisation granted to the previous session.
            _authorisationService.ClearCachedAuthorisation();
            return _authenticationService.Logout();
        }

        public async Task<UserLicenceSettings> GetUserLicenceSettings()
        {
            return await _authorisationService.GetUserLicenceSettings();
        }

        public async Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings)
        {
            return await _authorisationService.SaveUserLicenceSettings(userLicenceSettings);
        }
    }
}
