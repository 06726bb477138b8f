/*
 * Checks UpdateCheckService against a fake server answer: the result repeats the answer's fields
 * with a flag saying whether its version is newer than the caller's, and a missing or unparseable
 * answer throws.
 */
using Contracts.Utility;
using UtilityLib;
using Xunit;

namespace Tests.UtilityLib;

public class UpdateCheckServiceTests
{
    private const string Url = "https://updates.example/latest";

    /// <summary>
    /// Versions compare part by part as numbers, so 2026.0.10 is newer than 2026.0.2 although "10"
    /// sorts before "2" as text.
    /// </summary>
    [Theory]
    [InlineData("2026.1.0", true)]
    [InlineData("2026.0.10", true)]
    [InlineData("2026.0.2", false)]
    [InlineData("2025.9.9", false)]
    public async Task ComparesTheLatestVersionWithTheCallers(string latest, bool newer)
    {
        var http = new FakeHttpClient(new LatestReleaseResponse(latest, "Sync " + latest, "https://download.example/sync"));

        var result = await new UpdateCheckService(http, Url).CheckForUpdateAsync("2026.0.2", CancellationToken.None);

        Assert.Equal(new UpdateCheckResult(newer, latest, "Sync " + latest, "https://download.example/sync"), result);
        // Exactly one request, to the configured URL and with no token.
        Assert.Equal([(Url, (string?)null)], http.Requests);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("latest")]
    public async Task MissingOrMalformedAnswerFails(string? latest)
    {
        var http = new FakeHttpClient(latest is null ? null : new LatestReleaseResponse(latest, "", ""));

        await Assert.ThrowsAnyAsync<Exception>(() =>
            new UpdateCheckService(http, Url).CheckForUpdateAsync("2026.0.2", CancellationToken.None));
    }
}
