/*
 * Builds the POST that cancels an ICS declaration. It inserts the payload's LocalReferenceNumber
 * into a URI template read from configuration under the RequestKey metadata value.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpCancelIcsDeclarationRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpCancelIcsDeclarationRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {

        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            var requestKey = messagePayload.GetMetaDataValue("RequestKey");

            Logger.Debug($"Invoking Helios config reader to get configuration value for request key: [{requestKey}]");

            var uriConfigValue = HeliosConfigurationReader.GetConfigurationValue(requestKey);

            // The configured value is a composite format string: 'ics/{0}/cancel' with LRN ABC123
            // becomes 'ics/ABC123/cancel'. A null template throws ArgumentNullException, and stray
            // braces throw FormatException.
            var formattedUri = string.Format(uriConfigValue, localReferenceNumber);

            Logger.Debug($"Creating HTTP request with URI: [{formattedUri}] and payload: [{messagePayload.MessageContent}]");

            // The request body is the message content unchanged. A missing HeliosApiUri makes the
            // base method return null, which is handed back to the caller.
            return CreateHttpRequestMessage(HttpMethod.Post, formattedUri, messagePayload.MessageContent);

        }
    }
}
