/*
 * Builds the POST request that arrives a declaration via MCP. The request key and gateway from the
 * payload metadata select a configured URI template, the LRN fills it, and the payload's original
 * message content is sent as the body.
 */
using System.Net.Http;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpMcpArriveRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpMcpArriveRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var requestKey = messagePayload.GetMetaDataValue("RequestKey");

           // The key is formed by appending the gateway, as stored, directly to the request key,
           // e.g. "Arrive" and "Mcp" give "ArriveMcp". The LRN then replaces {0} in the template.
           // If the template is null, string.Format throws.
           var uriSegment =
                string.Format(
                    HeliosConfigurationReader.GetConfigurationValue(string.Format("{0}{1}", requestKey, gateway)),
                    localReferenceNumber);

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for arriving a CDS declaration with LRN: [{0}] on URI: [{1}] via MCP", localReferenceNumber, uriSegment));

            return CreateHttpRequestMessage(HttpMethod.Post, uriSegment, messagePayload.MessageContent);
        }
    }
}
