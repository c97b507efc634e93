/*
 * Contract for a client that is set up once with credentials, scopes, an authority and an API
 * address. It then sends GET, POST, PUT or prebuilt requests addressed by URI segment, with
 * optional payload, completion option and cancellation.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Common.Http.Client
{
    public interface IHttpClient
    {
        /// <summary>
        /// AuthHttpClientFactory calls this right after resolving the client. It passes the
        /// password as plain text along with the Scopes, Authority and HeliosApiUri configuration
        /// values.
        /// </summary>
        void                       Initialise(string clientIdentifier, string secret, string scopes, string authorityUri, string heliosApiUri);
        Task<string>               GetBearerToken();
        Task<HttpResponseMessage>  PostAsync(string uriSegment);
        Task<HttpResponseMessage>  PostAsync(string uriSegment, string payload);
        Task<HttpResponseMessage>  PostAsync(string uriSegment, string payload, CancellationToken cancellationToken);
        Task<HttpResponseMessage>  PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption);
        Task<HttpResponseMessage>  PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption, CancellationToken cancellationToken);
        Task<HttpResponseMessage>  GetAsync(string uriSegment);
        Task<HttpResponseMessage>  PutAsync(string uriSegment);
        Task<HttpResponseMessage>  PutAsync(string uriSegment, string payload);
        Task<HttpResponseMessage>  SendAsync(HttpRequestMessage requestMessage);
    }
}
