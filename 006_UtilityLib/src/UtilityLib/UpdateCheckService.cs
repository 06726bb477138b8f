using System;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Contracts.Utility;

namespace UtilityLib
{
    /// <summary>
    /// The update server's reply: the latest released version, its display name and where to
    /// download it.
    /// </summary>
    public record LatestReleaseResponse(string Version, string DisplayName, string DownloadUrl)
    {
        public string Version { get; init; } = Version;
        [JsonPropertyName("display_name")]
        public string DisplayName { get; init; } = DisplayName;
        [JsonPropertyName("download_url")]
        public string DownloadUrl { get; init; } = DownloadUrl;
    }

    public class UpdateCheckService : IUpdateCheckService
    {
        private readonly IAddinHttpClient _httpClient;
        private readonly string _latestReleaseUrl;

        public UpdateCheckService(IAddinHttpClient httpClient, string latestReleaseUrl)
        {
            _httpClient = httpClient;
            _latestReleaseUrl = latestReleaseUrl;
        }

        /// <summary>
        /// An update is available only when the latest version is newer than currentVersion. No
        /// answer, or a version that does not parse, throws, so the caller reports the check as
        /// failed.
        /// </summary>
        public async Task<UpdateCheckResult> CheckForUpdateAsync(string currentVersion, CancellationToken cancellationToken)
        {
            var latest = await _httpClient.GetAsync<LatestReleaseResponse>(_latestReleaseUrl, null, cancellationToken)
                ?? throw new InvalidOperationException("The update server gave no answer.");

            if (!Version.TryParse(latest.Version, out var latestVersion) || !Version.TryParse(currentVersion, out var current))
            {
                throw new FormatException($"Cannot compare versions '{latest.Version}' and '{currentVersion}'.");
            }

            return new UpdateCheckResult(latestVersion > current, latest.Version, latest.DisplayName ?? string.Empty,
                latest.DownloadUrl ?? string.Empty);
        }
    }
}
