/*
 * Drives the Helios gateway service through a Unity container. A fake configuration reader maps
 * keys to the API base address and route segments. A recording HTTP client captures every request
 * and answers with a status code the test can change between calls. The tests check that the
 * method and full URL are built from HeliosApiUri plus the configured segment. They also check
 * that the request body is passed through unchanged and that trader references are escaped in the
 * path. On status codes, a 400 on amend returns content, while a 500 throws HttpException on amend
 * and HttpRequestException when reading declaration state.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using CYRETIX.Common.UriWrapper;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios;
using CYRETIX.Sequoia.Gateways.Helios.HeliosMessageCorrelation;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.HeliosGateway
{
    public class HeliosGatewayServiceTests
    {
        /// <summary>
        /// Answers only the keys these tests use: the API base address and two route segments, the
        /// ctcArrival one with two format placeholders. Any other key gets an empty string.
        /// </summary>
        private class ConfigurationReader : IHeliosConfigurationReader
        {
            public string GetConfigurationValue(string key)
            {
                // For example, SaveCtcArrival gives "ctcArrival/{0}/{1}", which the service fills
                // with the trader reference and the movement reference number.
                return key == "HeliosApiUri" ? "http://localhost:5999/api/" : key == "AmendSafetyAndSecurityDeclaration" ? "safetyAndSecurityDeclaration" : key == "SaveCtcArrival" ? "ctcArrival/{0}/{1}" : string.Empty;
            }
        }

        /// <summary>
        /// Records every request that reaches SendAsync and answers with the current StatusCode.
        /// GetAsync is routed through SendAsync so GET requests are recorded too. The remaining
        /// members throw, so a call to any of them fails the test.
        /// </summary>
        private class RecordingHttpClient : IHttpClient
        {
            public HttpStatusCode StatusCode = HttpStatusCode.OK;
            public readonly List<HttpRequestMessage> Requests = new List<HttpRequestMessage>();

            public Task<HttpResponseMessage> SendAsync(HttpRequestMessage requestMessage)
            {
                Requests.Add(requestMessage);
                // RequestMessage is attached so code reading the response can see the request it
                // answers; every call gets the same fixed JSON body.
                return Task.FromResult(new HttpResponseMessage(StatusCode) { RequestMessage = requestMessage, Content = new StringContent("{\"TransitionalPeriodEndDate\":\"2024-01-01\"}") });
            }

            public void Initialise(string clientIdentifier, string secret, string scopes, string authorityUri, string heliosApiUri) { throw new NotSupportedException(); }
            public Task<string> GetBearerToken() { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, CancellationToken cancellationToken) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PostAsync(string uriSegment, string payload, HttpCompletionOption completionOption, CancellationToken cancellationToken) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> GetAsync(string uriSegment) { return SendAsync(new HttpRequestMessage(HttpMethod.Get, uriSegment)); }
            public Task<HttpResponseMessage> PutAsync(string uriSegment) { throw new NotSupportedException(); }
            public Task<HttpResponseMessage> PutAsync(string uriSegment, string payload) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Hands out one shared RecordingHttpClient, so the test can read the requests the service
        /// made after the call returns.
        /// </summary>
        private class AuthHttpClientFactory : IAuthHttpClientFactory
        {
            public readonly RecordingHttpClient Client = new RecordingHttpClient();
            public IHttpClient GetHttpClient() { return Client; }
            public void DestroyHttpClient() { }
        }

        /// <summary>
        /// Resolves the real HeliosGatewayService with its constructor dependencies taken from the
        /// container: the given factory as a fixed instance, the fake configuration reader, and the
        /// real correlator, URI wrapper and entity provider.
        /// </summary>
        private static HeliosGatewayService CreateService(AuthHttpClientFactory clientFactory)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IAuthHttpClientFactory>(clientFactory);
            container.RegisterType<IHeliosConfigurationReader, ConfigurationReader>();
            container.RegisterType<IHeliosMessageCorrelator, HeliosMessageCorrelator>();
            container.RegisterType<IUriWrapper, UriWrapper>();
            container.RegisterType<IDomainEntitiesProvider, DomainEntitiesProvider>();
            return container.Resolve<HeliosGatewayService>();
        }

        [Fact]
        public void GetStandingData_GetsTheRequestedSegmentOfTheHeliosApi()
        {
            var clientFactory = new AuthHttpClientFactory();

            // The request key is appended to HeliosApiUri: the base ending in /api/ plus
            // lookup/ctcDataElementConditions gives the URL asserted below.
            var response = CreateService(clientFactory).GetStandingData(new GetStandingDataRequest { RequestKey = "lookup/ctcDataElementConditions" });

            // StandingData is the response body exactly as received.
            Assert.Equal("{\"TransitionalPeriodEndDate\":\"2024-01-01\"}", response.StandingData);
            Assert.Equal(HttpMethod.Get, clientFactory.Client.Requests[0].Method);
            Assert.Equal("http://localhost:5999/api/lookup/ctcDataElementConditions", clientFactory.Client.Requests[0].RequestUri.ToString());
        }

        [Fact]
        public async Task AmendSafetyAndSecurityDeclaration_PutsTheDeclarationAndFailsOnAServerError()
        {
            var clientFactory = new AuthHttpClientFactory();
            var service = CreateService(clientFactory);

            // The segment comes from the AmendSafetyAndSecurityDeclaration key, and the
            // declaration JSON becomes the PUT body unchanged.
            service.AmendSafetyAndSecurityDeclaration(new AmendHeliosSafetyAndSecurityDeclarationRequest { Declaration = "{\"Lrn\":\"LRN1\"}" });
            var request = clientFactory.Client.Requests[0];
            Assert.Equal(HttpMethod.Put, request.Method);
            Assert.Equal("http://localhost:5999/api/safetyAndSecurityDeclaration", request.RequestUri.ToString());
            Assert.Equal("{\"Lrn\":\"LRN1\"}", await request.Content.ReadAsStringAsync());

            // A 400 does not throw: the service returns a response whose content is set.
            clientFactory.Client.StatusCode = HttpStatusCode.BadRequest;
            Assert.NotNull(service.AmendSafetyAndSecurityDeclaration(new AmendHeliosSafetyAndSecurityDeclarationRequest { Declaration = "{}" }).ResponseContent);

            // A 500 throws HttpException, so a server failure is told apart from a rejected
            // declaration.
            clientFactory.Client.StatusCode = HttpStatusCode.InternalServerError;
            Assert.Throws<HttpException>(() => service.AmendSafetyAndSecurityDeclaration(new AmendHeliosSafetyAndSecurityDeclarationRequest { Declaration = "{}" }));
        }

        [Fact]
        public void GetDeclarationState_FailsOnAServerErrorInsteadOfReturningTheErrorBodyAsTheState()
        {
            var clientFactory = new AuthHttpClientFactory();
            // Set before the service is created, so its one call meets a 500.
            clientFactory.Client.StatusCode = HttpStatusCode.InternalServerError;

            // The server error surfaces as HttpRequestException rather than as a declaration state
            // built from the error body.
            Assert.Throws<HttpRequestException>(() => CreateService(clientFactory).GetDeclarationState(new GetDeclarationStateFromHeliosRequest { LocalReferenceNumber = "LRN1" }));
        }

        [Fact]
        public void SaveCtcArrival_PutsToTheAddressOfATraderReferenceHoldingAHash()
        {
            var clientFactory = new AuthHttpClientFactory();

            // The ctcArrival route is filled as ctcArrival/{trader reference}/{movement reference
            // number}.
            CreateService(clientFactory).SaveCtcArrival(new SaveHeliosCtcArrivalRequest { TraderReference = "TR#1", MovementReferenceNumber = "24GB00000000000001", ArrivalToSave = "{}" });

            Assert.Equal(HttpMethod.Put, clientFactory.Client.Requests[0].Method);
            // TR#1 must appear as TR%231: an unescaped # would start a URI fragment and cut the
            // rest of the path off. AbsoluteUri is compared because it keeps the escaped form.
            Assert.Equal("http://localhost:5999/api/ctcArrival/TR%231/24GB00000000000001", clientFactory.Client.Requests[0].RequestUri.AbsoluteUri);
        }
    }
}
