// Stand-in for Microsoft.Graph (Microsoft Graph client library, v4 API): the client, which signs each request with a
// token from the Azure.Core credential and sends it to the Graph v1.0 REST endpoint.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Azure.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Microsoft.Graph
{
    public interface IBaseClient
    {
        string BaseUrl { get; }
    }

    public class ServiceException : Exception
    {
        public ServiceException(System.Net.HttpStatusCode statusCode, string rawResponseBody)
            : base(string.Format("Graph request failed: {0} {1}", (int)statusCode, rawResponseBody))
        {
            StatusCode = statusCode;
            RawResponseBody = rawResponseBody;
        }

        public System.Net.HttpStatusCode StatusCode { get; private set; }

        public string RawResponseBody { get; private set; }
    }

    public class GraphServiceClient : IBaseClient
    {
        internal static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        });

        private readonly TokenCredential m_Credential;
        private readonly string[] m_Scopes;
        private readonly HttpClient m_HttpClient;

        public GraphServiceClient(TokenCredential tokenCredential, IEnumerable<string> scopes = null, string baseUrl = null)
        {
            m_Credential = tokenCredential;
            m_Scopes = (scopes ?? new[] { "https://graph.microsoft.com/.default" }).ToArray();
            BaseUrl = baseUrl ?? "https://graph.microsoft.com/v1.0";
            m_HttpClient = new HttpClient();
        }

        public string BaseUrl { get; private set; }

        public UsersCollectionRequestBuilder Users
        {
            get { return new UsersCollectionRequestBuilder(BaseUrl + "/users", this); }
        }

        internal async Task<HttpResponseMessage> SendAsync(HttpMethod method, string url, HttpContent content, CancellationToken cancellationToken, HttpCompletionOption completionOption)
        {
            var token = await m_Credential.GetTokenAsync(new TokenRequestContext(m_Scopes), cancellationToken).ConfigureAwait(false);
            var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.Token);

            // The request is sent once, unlike the real client, whose default handlers retry
            // throttled (429) and 503 or 504 responses.
            var response = await m_HttpClient.SendAsync(request, completionOption, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                response.Dispose();
                throw new ServiceException(response.StatusCode, body);
            }

            return response;
        }

        internal async Task<JObject> GetJsonAsync(string url, CancellationToken cancellationToken)
        {
            using (var response = await SendAsync(HttpMethod.Get, url, null, cancellationToken, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false))
            {
                return JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}
