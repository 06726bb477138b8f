/*
 * Carries an update check's outcome: availability, latest version, display name and download URL.
 */
namespace Contracts.Utility;

public record UpdateCheckResult(
    bool IsUpdateAvailable,
    string LatestVersion,
    string DisplayName,
    string DownloadUrl
);
