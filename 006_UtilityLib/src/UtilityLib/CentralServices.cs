/*
 * Builds, once per Revit session, the services the add-in shares. A Serilog log service writes a
 * daily file under AppDataFolder. One HTTP client is handed to both the authorisation service and
 * UpdateCheckService. An auth service joins authentication with authorisation. The log service and
 * HTTP client are built first because the other services take them. Dispose releases the HTTP
 * client and then the log service, which the other services still hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Contracts.Auth;
using Contracts.Logging;
using Contracts.Utility;
using UtilityLib.Auth;
using UtilityLib.Auth.Authentication;
using UtilityLib.Auth.Authorisation;
using UtilityLib.Logging;

namespace UtilityLib
{
    /// <summary>
    /// Builds and joins the services the add-in shares for one Revit session; disposed once at
    /// shutdown.
    /// </summary>
    public sealed class CentralServices : IDisposable
    {
        /// <summary>
        /// Passed unchanged to the authentication service, the scope wrapped as a one-item list.
        /// </summary>
        private const string AUTH_CLIENT_ID = "7f3c2a10-5b7e-4d2a-9c61-2e8f4a0b9d35";
        private const string AUTH_AUTHORITY = "https://login.example/tfp/contoso.example/B2C_1_signin";
        private const string AUTH_SCOPE = "https://contoso.example/licensing/licence.read";
        private const string AUTH_CACHE_FILE = "msal_token_cache.bin";
        /// <summary>
        /// The authorisation service gets these two as one-item lists; UPDATE_CHECK_URL is where
        /// UpdateCheckService fetches the latest release.
        /// </summary>
        private const string MLP_APP_SCOPE = "contoso-sync";
        private const string MLP_PRODUCT_ID = "contoso-sync-revit";
        private const string UPDATE_CHECK_URL = "https://updates.example/api/v1/contoso-sync/latest";

        /// <summary>
        /// The same per-user folder UserLicenceSettingsManager uses.
        /// </summary>
        private static readonly string AppDataFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Contoso", "Contoso Sync");

        private readonly SerilogLogService _logService;
        private readonly AddinHttpClient _httpClient;

        public ILogService InternalLogService => _logService;
        public IAuthService AuthService { get; }
        public IUpdateCheckService UpdateCheckService { get; }
        /// <summary>
        /// Kept as given; the same string stamps every log line as SyncVersion.
        /// </summary>
        public string IXRARIXSyncVersion { get; }

        public CentralServices(string revitVersion, string syncVersion, string journalFile)
        {
            IXRARIXSyncVersion = syncVersion;
            // One file a day, shared by the sessions of that day.
            var logFile = Path.Combine(AppDataFolder, "logs", $"log-{DateTime.Now:yyyyMMdd}.txt");
            // The path is fixed from the local date when the services are built, so a session
            // still running after midnight keeps writing to the previous day's file.
            _logService = new SerilogLogService(logFile, revitVersion, syncVersion, journalFile);
            _httpClient = new AddinHttpClient();

            // An empty subscription list accepts any subscription of the product.
            AuthService = new AuthService(
                new MsalAuthenticationService(AUTH_CLIENT_ID, AUTH_AUTHORITY, [AUTH_SCOPE], AppDataFolder,
                    AUTH_CACHE_FILE, _logService),
                new MlpAuthorisationService(_httpClient, [MLP_APP_SCOPE], [MLP_PRODUCT_ID], new List<string>(),
                    new UserLicenceSettingsManager()));
            UpdateCheckService = new UpdateCheckService(_httpClient, UPDATE_CHECK_URL);
        }

        public SerilogLogService GetInternalLogService() => _logService;

        public void Dispose()
        {
            _httpClient.Dispose();
            _logService.Dispose();
        }
    }
}
