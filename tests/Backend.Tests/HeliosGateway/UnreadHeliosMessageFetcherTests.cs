/*
 * Checks that the CDS unread-message fetcher asks Helios for unread notifications and turns the
 * answer into fetch requests. The factory resolves every named fetcher from a Unity container. The
 * fetcher GETs the configured segment through the supplied client and expands each local reference
 * number's list of message ids into one payload per id. A failed call gives an empty result rather
 * than an exception.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.HeliosGateway
{
    public class UnreadHeliosMessageFetcherTests
    {
        private class ConfigurationReader : IHeliosConfigurationReader
        {
            /// <summary>
            /// Only GetUnreadNotifications maps to a segment; the fetcher is expected to use that
            /// key for its GET.
            /// </summary>
            public string GetConfigurationValue(string key) { return key == "GetUnreadNotifications" ? "notifications/unread" : string.Empty; }
        }

        /// <summary>
        /// Answers GetAsync with one local reference number holding two message ids, and records
        /// the requested segment. Every other member throws, so the fetcher must use only GetAsync.
        /// </summary>
        private class UnreadListHttpClient : IHttpClient
        {
            public HttpStatusCode StatusCode = HttpStatusCode.OK;
            public string RequestedUri;

            public Task<HttpResponseMessage> GetAsync(string uriSegment)
            {
                RequestedUri = uriSegment;
                return Task.FromResult(new HttpResponseMessage(StatusCode)
                {
                    Content = new StringContent("{\"UnreadMessages\":[{\"LocalReferenceNumber\":\"LRN1\",\"MessageIds\":[\"11111111-1111-1111-1111-111111111111\",\"22222222-2222-2222-2222-222222222222\"]}]}")
                });
            }

            public void Initialise(string clientIdentifier, string secret, string scopes, string authorityUri, string heliosApiUri) { throw new NotSupportedException(); }
            public Task<string> GetBearerToken() { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, CancellationToken cancellationToken) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption, CancellationToken cancellationToken) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PutAsync(string uriSegment) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PutAsync(string uriSegment, string payload) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> SendAsync(HttpRequestMessage requestMessage) { throw new NotSupportedException(); }
        }

        [Fact]
        public async Task CdsFetcher_TurnsEachUnreadMessageIntoAFetchRequest()
        {
            var container = new UnityContainer();
            container.RegisterType<IHeliosConfigurationReader, ConfigurationReader>();
            container.RegisterType<IUnreadHeliosMessageFetcher, UnreadCdsMessageFetcher>("Cds");
            // The factory returns a fetcher for each named IUnreadHeliosMessageFetcher
            // registration; only Cds is registered, so Single yields the CDS fetcher.
            var fetcher = new UnreadHeliosMessageFactory(container).GetAllUnreadHeliosMessageFetchers().Single();
            var client = new UnreadListHttpClient();

            var payloads = (await fetcher.InvokeHeliosToFetchUnreadMessages(client)).ToList();

            Assert.Equal("notifications/unread", client.RequestedUri);
            // One payload per id, in the order the ids appear in the response.
            Assert.Equal(new[] { new Guid("11111111-1111-1111-1111-111111111111"), new Guid("22222222-2222-2222-2222-222222222222") }, payloads.Select(p => p.HeliosMessageId.Value));
            // Each payload carries the GetMessageByLrnAndId action, and that pairs with the LRN
            // kept in its metadata and the id in HeliosMessageId.
            Assert.All(payloads, p => Assert.Equal("GetMessageByLrnAndId", p.MessageAction));
            Assert.All(payloads, p => Assert.Equal("LRN1", p.GetMetaDataValue("LocalReferenceNumber")));

            // On a 500 the fetcher returns an empty sequence, so a failed poll produces no fetch
            // requests.
            client.StatusCode = HttpStatusCode.InternalServerError;
            Assert.Empty(await fetcher.InvokeHeliosToFetchUnreadMessages(client));
        }
    }
}
