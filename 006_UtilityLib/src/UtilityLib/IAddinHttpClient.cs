/*
 * Declares a generic GET for a path, with an optional token and cancellation, whose result may be
 * null.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;


namespace UtilityLib
{
    public interface IAddinHttpClient
    {
        Task<TResponse?> GetAsync<TResponse>(string path, string? token, CancellationToken cancellationToken);
    }
}
