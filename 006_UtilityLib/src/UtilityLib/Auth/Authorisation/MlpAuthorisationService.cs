/*
 * Decides whether a token's user holds a usable licence. It lists the user's licences for the
 * configured app scopes, picks the first live, active licence that passes the product,
 * subscription and date filters, then checks that licence out. A successful result is cached in
 * _authorisedUntil for half an hour, and the licence's EULA name is kept in _newEulaType so
 * GetUserLicenceSettings can pass it on. ClearCachedAuthorisation resets both fields. Saving and
 * loading settings is delegated to the settings manager.
 */
using Contracts.Auth;
using Contracts.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Contracts.Shared;

namespace UtilityLib.Auth.Authorisation
{
    public class MlpAuthorisationService : IAuthorisationService
    {
        private const string MLP_BASE_URL = "https://licensing.example/";
        private const string MLP_VERSION = "v2";
        /// <summary>
        /// {0} is filled with the app scopes as a URL-escaped JSON array.
        /// </summary>
        private const string MLP_GET_LICENCES_URL = "https://licensing.example/api/v2/licence/list/{0}";
        private const string MLP_CHECKOUT_URL = "https://licensing.example/api/v2/subscription/checkout-licence/{0}";
        /// <summary>
        /// Guaranteed non-empty by the constructor, because these scopes are always placed in the
        /// licence-list URL.
        /// </summary>
        private readonly List<string> _appScopes;
        /// <summary>
        /// An empty list turns off product filtering in FindFirstValidLicence, and the same holds
        /// for _subscriptionIds.
        /// </summary>
        private readonly List<string> _productIds;
        private readonly List<string> _subscriptionIds;
        private readonly IAddinHttpClient _httpClient;
        private readonly IUserLicenceSettingsManager _userLicenceSettingsManager;
        /// <summary>
        /// EULA name of the licence behind the current cached authorisation; it is empty when
        /// nothing is cached.
        /// </summary>
        private string _newEulaType;

        /// <summary>
        /// DateTime.MinValue means nothing is cached; while this lies in the future, IsAuthorised
        /// returns true without any request.
        /// </summary>
        private DateTime _authorisedUntil = DateTime.MinValue;

        public MlpAuthorisationService(
            IAddinHttpClient httpClient,
            List<string> appScopes,
            List<string> productIds,
            List<string> subscriptionIds,
            IUserLicenceSettingsManager userLicenceSettingsManager)
        {
            _httpClient = httpClient;
            if (appScopes.Count <= 0)
            {
                throw new ArgumentException("App scopes list cannot be empty.", nameof(appScopes));
            }

            _appScopes = appScopes;
            _productIds = productIds;
            _subscriptionIds = subscriptionIds;
            _userLicenceSettingsManager = userLicenceSettingsManager;
            _newEulaType = string.Empty;
        }

        private async Task<MlpDtos.MlpGetLicencesResponse?> GetUserLicencesAsync(string token, CancellationToken cancellationToken)
        {
            var appScopesJson = JsonSerializer.Serialize(_appScopes);
            // For example, the scopes a and b serialise to ["a","b"], which escapes to
            // %5B%22a%22%2C%22b%22%5D.
            var appScopes = Uri.EscapeDataString(appScopesJson);
            var getLicencesUrl = string.Format(MLP_GET_LICENCES_URL, appScopes);
            return await _httpClient.GetAsync<MlpDtos.MlpGetLicencesResponse>(getLicencesUrl, token, cancellationToken);
        }

        private MlpDtos.MlpLicence? FindFirstValidLicence(List<MlpDtos.MlpLicence> licences)
        {
            MlpDtos.MlpLicence? selectedLicence = null;
            // The date window is compared against today's date in UTC, not local time.
            var today = DateOnly.FromDateTime(DateTime.UtcNow);
            foreach(var licence in licences)
            {
                // A licence must be both live and on an active subscription before the optional id
                // filters apply.
                if (!licence.Live || !licence.Subscription.Active) continue;
                if (_productIds.Count > 0 && !_productIds.Contains(licence.Subscription.Product.Id)) continue;
                if (_subscriptionIds.Count > 0 && !_subscriptionIds.Contains(licence.Subscription.Id)) continue;

                var format = "yyyy-MM-dd";
                // The window is enforced only when both dates parse as yyyy-MM-dd; if either fails
                // to parse, the licence is accepted without a date check.
                if(DateOnly.TryParseExact(licence.Subscription.StartDate, format, CultureInfo.InvariantCulture, 
                    DateTimeStyles.None, out var startDate) 
                    && DateOnly.TryParseExact(licence.Subscription.EndDate, format, CultureInfo.InvariantCulture, 
                    DateTimeStyles.None, out var endDate))
                {
                    // Both ends are inclusive, so a licence whose end date is today still
                    // qualifies.
                    if (startDate > today || today > endDate) continue;
                }
                // The first qualifying licence wins, so the order returned by the server decides
                // between several valid ones.
                selectedLicence = licence;
                break;
            }

            return selectedLicence;
        }

        private async Task<bool> CheckoutUserLicence(string subscriptionId, string token, CancellationToken cancellationToken)
        {
            var checkoutUrl = string.Format(MLP_CHECKOUT_URL, subscriptionId);
            var mlpCheckoutLicenceResponse = await _httpClient
                .GetAsync<MlpDtos.MlpCheckoutLicenceResponse>(checkoutUrl, token, cancellationToken);
            // Success is judged only by a non-null response; its contents are not inspected.
            return mlpCheckoutLicenceResponse is not null;
        }

        public async Task<bool> IsAuthorised(string token, CancellationToken cancellationToken)
        {
            // Captured before the network calls, so the cache window counts from the start of this
            // check.
            var now = DateTime.UtcNow;
            if (_authorisedUntil > now)
            {
                // A cache hit does not look at the token at all.
                return true;
            }

            var userLicences = await GetUserLicencesAsync(token, cancellationToken);
            if (userLicences is null || userLicences.Licences.Count <= 0)
            {
                return false;
            }

            var validLicence = FindFirstValidLicence(userLicences.Licences);
            if (validLicence is null)
            {
                return false;
            }

            var checkoutSuccess = await CheckoutUserLicence(validLicence.Subscription.Id, token, cancellationToken);
            if (!checkoutSuccess)
            {
                return false;
            }

            // 0.5 hours is 30 minutes. Failures are never cached, so every false result triggers a
            // fresh query on the next call.
            _authorisedUntil = now.AddHours(0.5);
            // The EULA name is recorded only on success, together with the new expiry.
            _newEulaType = validLicence.Subscription.Eula.Name;
            return true;
        }

        public void ClearCachedAuthorisation()
        {
            // Resetting to MinValue forces the next IsAuthorised call to go back to the server.
            _authorisedUntil = DateTime.MinValue;
            _newEulaType = string.Empty;
        }

        public async Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings)
        {
            return await _userLicenceSettingsManager.SaveUserLicenceSettings(userLicenceSettings);
        }

        public async Task<UserLicenceSettings> GetUserLicenceSettings()
        {
            // Passes an empty EULA name when no authorisation is currently cached.
            return await _userLicenceSettingsManager.GetUserLicenceSettings(_newEulaType);
        }
    }
}
