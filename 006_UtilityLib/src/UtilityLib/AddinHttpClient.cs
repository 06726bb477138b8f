using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace UtilityLib
{
    public sealed class AddinHttpClient : IAddinHttpClient, IDisposable
    {
        /// <summary>
        /// Web defaults match names case-insensitively; names that differ by more than case are
        /// mapped by the DTOs' own attributes.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

        private readonly HttpClient _httpClient = new();

        /// <summary>
        /// An error status gives null; an unreachable server or a body that is not valid JSON
        /// throws.
        /// </summary>
        public async Task<TResponse?> GetAsync<TResponse>(string path, string? token, CancellationToken cancellationToken)
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, path);
            if (!string.IsNullOrEmpty(token))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            using var response = await _httpClient.SendAsync(request, cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                return default;
            }

            await using var body = await response.Content.ReadAsStreamAsync(cancellationToken);
            return await JsonSerializer.DeserializeAsync<TResponse>(body, JsonOptions, cancellationToken);
        }

        public void Dispose() => _httpClient.Dispose();
    }
}
