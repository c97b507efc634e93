/*
 * Shared HTTP plumbing for every part of the gateway class. It holds one static logger, the
 * builder that joins a relative path to the configured Helios base address, and handlers that turn
 * a response into a string, a stream or an HttpException. The builder runs before a send, and the
 * handlers run after it. The two unsuccessful-response methods throw on every path, so code placed
 * after a call to them runs only for statuses they were not given.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Web;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Http.Configuration;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;

    using Newtonsoft.Json;

    public partial class HeliosGatewayService : IHeliosGatewayService
    {
        #region Fields

        /// <summary>
        /// The logger is static and shared by every instance and every partial part of the class.
        /// GetCurrentMethod().DeclaringType resolves to this class, so the logger is named after
        /// it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// On success this returns the body. Any failure, 404 included, is logged with its URI,
        /// status and body, and yields null rather than an exception.
        /// </summary>
        private string HandleNullableHttpResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                Logger.Debug(x => x.Message("Returning response content"));
                return response.Content.ReadAsStringAsync().Result;
            }

            Logger.Debug(x => x.Message("REQUEST [{0}] returned [{1}], with content [{2}]", response.RequestMessage.RequestUri, (object)response.StatusCode, response.Content.ReadAsStringAsync().Result));
            return null;
        }

        private string HandleHttpResponse(HttpResponseMessage response)
        {
            // A 404 is passed through: its body is returned like a success, so callers see no
            // error for a missing resource.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.NotFound)
            {
                HandleUnsuccessfulResponse(response);
            }


            Logger.Debug(x => x.Message("Returning response content"));

            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Both branches throw. A 404 gets a short message with the request URI. Other statuses get
        /// a message that includes the numeric code and the body; for example, a 500 with body oops
        /// produces text ending in was: 500. Content of the response was as follows: oops.
        /// </summary>
        private static void HandleUnsuccessfulResponse(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                throw new HttpException($"Response status was 404 when calling: [{response.RequestMessage?.RequestUri}]");
            }

            string content = string.Empty;
            if (response.Content != null)
            {
                content = response.Content?.ReadAsStringAsync().Result;
            }
            throw new HttpException($"Response status when attempting to invoke {response.RequestMessage?.RequestUri} was: " + $"{(int)response.StatusCode}. Content of the response was as follows: {content}");
        }

        private Stream HandleHttpStreamResponse(HttpResponseMessage response)
        {
            // Follows the same rule as HandleHttpResponse: a 404 falls through and its content
            // stream is returned.
            if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.NotFound)
            {
                HandleUnsuccessfulStreamResponse(response);
            }


            Logger.Debug(x => x.Message("Returning stream response content"));

            return response.Content.ReadAsStreamAsync().Result;
        }

        /// <summary>
        /// Mirrors HandleUnsuccessfulResponse and throws an HttpException on every path.
        /// </summary>
        private static void HandleUnsuccessfulStreamResponse(HttpResponseMessage response)
        {
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                throw new HttpException($"Response status was 404 when calling: [{response.RequestMessage?.RequestUri}]");
            }

            Stream content = new MemoryStream();
            if (response.Content != null)
            {
                content = response.Content?.ReadAsStreamAsync().Result;
            }
            throw new HttpException($"Response status when attempting to invoke {response.RequestMessage?.RequestUri} was: " + $"{(int)response.StatusCode}. Content of the response was as follows: {content}");
        }

        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string uriSegment, string payload = null)
        {
            // The base address is read on each call. When it is empty, the method returns null
            // instead of a message, and the caller receives that null.
            var heliosGatewayService = m_HeliosConfigurationReader.GetConfigurationValue("HeliosApiUri");
            if (string.IsNullOrEmpty(heliosGatewayService))
            {
                Logger.Warn("Unable to determine the HeliosApiUri value from the Helios JSON Config");
                return null;
            }

            // The parts are joined by standard relative URI resolution. With base path /api/, the
            // segment movements/1 gives /api/movements/1, but with base path /api it gives
            // /movements/1. A segment starting with / replaces the base path entirely.
            var uri = new Uri(new Uri(heliosGatewayService), uriSegment);
            Logger.Debug($"Adding URI: [{uri}] to message header");

            Logger.Debug($"Adding Http Method:[{method}] to message header");
            var httpRequestMessage = new HttpRequestMessage(method, uri);

            // Every request built here asks for a JSON reply.
            httpRequestMessage.Headers.Add("Accept", "application/json");
            // A null or empty payload leaves the message without content, which is how the GET and
            // DELETE calls send no body.
            if (!string.IsNullOrEmpty(payload))
            {
                var requestContent = new StringContent(payload, Encoding.UTF8, "application/json");
                httpRequestMessage.Content = requestContent;
            }

            Logger.Debug("HttpRequestMessage successfully created");
            return httpRequestMessage;
        }

        /// <summary>
        /// Joins two parts with exactly one separator: a/ and /b give a/b, and backslashes are
        /// trimmed the same way. An empty part returns the other part unchanged. A null part fails
        /// on the Length check.
        /// </summary>
        private string UrlCombine(string url1, string url2)
        {
            if (url1.Length == 0)
            {
                return url2;
            }

            if (url2.Length == 0)
            {
                return url1;
            }

            url1 = url1.TrimEnd('/', '\\');
            url2 = url2.TrimStart('/', '\\');

            return $"{url1}/{url2}";
        }
    }
}
