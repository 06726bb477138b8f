/*
 * Signs a user in against a B2C authority with MSAL and returns an access token, or removes every
 * cached account on logout. One public client application is built lazily on first use and shared
 * by both operations. Its user token cache is bound to a file in the given directory, so accounts
 * persist between runs. Login tries the silent path first and falls back to a browser sign-in with
 * local HTML result pages, unless the caller asked for silent only. MSAL log output goes to a
 * tagged logger, limited to the Critical through Informational levels.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;
using Microsoft.IdentityModel.Abstractions;
using Contracts.Logging;
using Contracts.Auth;
using static Contracts.Auth.AuthTypes;

namespace UtilityLib.Auth.Authentication
{
    public class MsalAuthenticationService : IAuthenticationService
    {
        private readonly string _clientID;
        private readonly string _authority;
        private readonly List<string> _scopes;
        private readonly string _cacheDir;
        private readonly string _cacheFile;
        private readonly IIdentityLogger _msalLogger;

        /// <summary>
        /// Null until the first GetPublicClientApplication call; after that it is reused, so the
        /// token cache is registered once per service instance.
        /// </summary>
        private IPublicClientApplication? _application;

        public MsalAuthenticationService(string clientId, string authority, List<string> scopes, string cacheDir,
            string cacheFile, ILogService logService)
        {
            _clientID = clientId;
            _authority = authority;
            _scopes = scopes;
            _cacheDir = cacheDir;
            _cacheFile = cacheFile;
            // MSAL messages are routed through the shared log service under a fixed tag.
            _msalLogger = new MsalIdentityLogger(logService.GetLoggerForTag("Auth - MSAL"));
        }

        
        /// <summary>
        /// On the first call, builds the application with the B2C authority, a loopback redirect
        /// and logging, then attaches the persisted token cache before storing it; later calls
        /// return the stored instance.
        /// </summary>
        private async Task<IPublicClientApplication> GetPublicClientApplication()
        {
            if (_application is null)
            {
                // The file name and directory given to the constructor decide where MSAL persists
                // tokens between runs.
                var cacheStorageProperties = new StorageCreationPropertiesBuilder(_cacheFile, _cacheDir).Build();
                var builder = PublicClientApplicationBuilder.Create(_clientID)
                    .WithB2CAuthority(_authority)
                    .WithRedirectUri("http://localhost")
                    .WithLogging(_msalLogger);
                var application = builder.Build();
                var cacheHelper = await MsalCacheHelper.CreateAsync(cacheStorageProperties);
                // Registering after Build but before any token call ensures the first lookup sees
                // cached accounts; the instance is kept only once its cache is attached.
                cacheHelper.RegisterCache(application.UserTokenCache);
                _application = application;
            }
            
            return _application;
        }

        /// <summary>
        /// Gives (true, Success, token) when a non-empty access token is obtained. When interaction
        /// is needed and silentOnly is set, it returns (false, InteractiveLoginRequired, empty)
        /// without opening a browser; other errors give (false, Failed, empty).
        /// </summary>
        public async Task<LoginAuthResultWithToken> AuthenticateAndAcquireToken(bool silentOnly, CancellationToken cancellationToken)
        {
            var application = await GetPublicClientApplication();
            AuthenticationResult authenticationResult;

            try
            {
                // Only the first cached account is tried; when none is cached, null is passed as
                // the account.
                var accounts = await application.GetAccountsAsync();
                authenticationResult = await application.AcquireTokenSilent(_scopes, accounts.FirstOrDefault()).ExecuteAsync(cancellationToken);               
            }
            catch (MsalUiRequiredException e)
            {
                // Reached when the cached tokens cannot satisfy the request without the user.
                if (silentOnly)
                {
                    return new LoginAuthResultWithToken(false, LoginResult.InteractiveLoginRequired, string.Empty);
                }
                
                var successFilePath = string.Empty;
                var failureFilePath = string.Empty;
                var systemWebViewOptions = new SystemWebViewOptions();
                // The result pages are read from Auth/Authentication/static beside the assembly;
                // if the assembly location has no directory, the HTML options stay unset.
                var location = Path.GetDirectoryName(typeof(MsalAuthenticationService).Assembly.Location);
                if (location is not null)
                {
                    successFilePath = Path.Combine(location, "Auth", "Authentication", "static", "success.html");
                    failureFilePath = Path.Combine(location, "Auth", "Authentication", "static", "failure.html");
                    systemWebViewOptions.HtmlMessageSuccess = await File.ReadAllTextAsync(successFilePath, cancellationToken);
                    systemWebViewOptions.HtmlMessageError = await File.ReadAllTextAsync(failureFilePath, cancellationToken);
                }

                // A cancelled or failed browser sign-in is a failure result too.
                try
                {
                    authenticationResult = await application
                        .AcquireTokenInteractive(_scopes)
                        .WithClaims(e.Claims)
                        .WithSystemWebViewOptions(systemWebViewOptions)
                        .ExecuteAsync(cancellationToken);
                }
                catch (Exception)
                {
                    return new LoginAuthResultWithToken(false, LoginResult.Failed, string.Empty);
                }
            }
            catch (Exception)
            {
                return new LoginAuthResultWithToken(false, LoginResult.Failed, string.Empty);
            }            
            // A result without an access token counts as a failure; for example, an empty token
            // yields (false, Failed, empty).
            var result = !string.IsNullOrEmpty(authenticationResult.AccessToken);

            return new LoginAuthResultWithToken(result, result ? LoginResult.Success : LoginResult.Failed, authenticationResult.AccessToken);
        }

        /// <summary>
        /// Removes cached accounts one at a time and re-reads the list after each removal until it
        /// is empty. Both the normal path and any exception return (true, Success).
        /// </summary>
        public async Task<LogoutAuthResult> Logout()
        {
            var application = await GetPublicClientApplication();

            try
            {
                var accounts = await application.GetAccountsAsync();
                while (accounts.Any())
                {
                    await application.RemoveAsync(accounts.First());
                    accounts = await application.GetAccountsAsync();
                }

            }
            catch (Exception)
            {
                return new LogoutAuthResult(true, LogoutResult.Success);
            }
            return new LogoutAuthResult(true, LogoutResult.Success);
        }


        /// <summary>
        /// Adapts MSAL's IIdentityLogger interface to the application's ILogger.
        /// </summary>
        private sealed class MsalIdentityLogger(ILogger log) : IIdentityLogger
        {
            private readonly ILogger _internalLog = log;

            public bool IsEnabled(EventLogLevel eventLogLevel)
            {
                // Every level other than these four, such as Verbose, is reported as disabled, so
                // MSAL does not send it.
                return eventLogLevel switch
                {
                    EventLogLevel.Critical => true,
                    EventLogLevel.Error => true,
                    EventLogLevel.Warning => true,
                    EventLogLevel.Informational => true,
                    _ => false,
                };
            }

            public void Log(LogEntry entry)
            {
                // Entries without a message are dropped.
                if (entry.Message == null)
                {
                    return;
                }
                switch (entry.EventLogLevel)
                {
                    // Critical and Error both go to LogError, and anything unmatched,
                    // Informational included, goes to LogInfo.
                    case EventLogLevel.Critical:
                    case EventLogLevel.Error:
                        _internalLog.LogError(entry.Message);
                        break;
                    case EventLogLevel.Warning:
                        _internalLog.LogWarning(entry.Message);
                        break;
                    default:
                        _internalLog.LogInfo(entry.Message);
                        break;
                }
            }
        }

    }
}
