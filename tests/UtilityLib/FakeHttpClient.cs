using UtilityLib;

namespace Tests.UtilityLib;

/// <summary>
/// Test double of IAddinHttpClient: records each request and answers only requests whose reply type
/// is the given answer's type; every other request (a licence checkout included) gets null.
/// </summary>
internal sealed class FakeHttpClient(object? answer) : IAddinHttpClient
{
    public List<(string Path, string? Token)> Requests { get; } = [];

    public Task<TResponse?> GetAsync<TResponse>(string path, string? token, CancellationToken cancellationToken)
    {
        Requests.Add((path, token));
        return Task.FromResult(answer is TResponse response ? response : default);
    }
}
