/*
 * Checks AddinHttpClient.GetAsync against an HttpListener on a free loopback port. Serve answers
 * exactly one request and returns the Authorization header it carried. The first test shows the
 * token sent as a bearer header and the JSON mapped onto the licence types. The second shows that
 * an error status gives null and that a null token sends no header.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using UtilityLib;
using Xunit;
using static UtilityLib.Auth.Authorisation.MlpDtos;

namespace Tests.UtilityLib;

public sealed class AddinHttpClientTests : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly string _baseUrl;
    private readonly AddinHttpClient _client = new();

    public AddinHttpClientTests()
    {
        // Port 0 makes the system pick a free port; the probe is stopped so the HttpListener can
        // take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        _baseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        _listener.Prefixes.Add(_baseUrl);
        _listener.Start();
    }

    public void Dispose()
    {
        _client.Dispose();
        _listener.Close();
    }

    /// <summary>
    /// Answers one request with the status and body and returns its Authorization header.
    /// </summary>
    private async Task<string?> Serve(int status, string body)
    {
        var context = await _listener.GetContextAsync();
        var bytes = Encoding.UTF8.GetBytes(body);
        context.Response.StatusCode = status;
        await context.Response.OutputStream.WriteAsync(bytes);
        context.Response.Close();
        // The header is read after the response is sent, from the request the listener already
        // received.
        return context.Request.Headers["Authorization"];
    }

    [Fact]
    public async Task SendsTheBearerTokenAndDeserialisesTheServiceFields()
    {
        // Serve is started but not awaited, so the listener is already waiting when the client
        // sends its request.
        var served = Serve(200, """{"list":[{"id":"l1","live":true,"subscription":{"id":"s1","active":true,"start_date":"2026-01-01"}}]}""");

        var response = await _client.GetAsync<MlpGetLicencesResponse>(_baseUrl + "licences", "tok-1", CancellationToken.None);

        Assert.Equal("Bearer tok-1", await served);
        // "list" maps to Licences and "start_date" maps to StartDate.
        var licence = Assert.Single(response!.Licences);
        Assert.True(licence.Live && licence.Subscription.Active);
        Assert.Equal(("s1", "2026-01-01"), (licence.Subscription.Id, licence.Subscription.StartDate));
    }

    [Fact]
    public async Task ErrorStatusGivesNullAndNoTokenSendsNoHeader()
    {
        var served = Serve(403, """{"list":[]}""");

        var response = await _client.GetAsync<MlpGetLicencesResponse>(_baseUrl + "licences", null, CancellationToken.None);

        // With a null token the request carries no Authorization header, and the 403 status makes
        // the response null.
        Assert.Null(await served);
        Assert.Null(response);
    }
}
