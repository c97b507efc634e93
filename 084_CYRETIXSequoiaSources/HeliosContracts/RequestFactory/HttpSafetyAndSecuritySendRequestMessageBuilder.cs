/*
 * Turns a HeliosMessagePayload into a POST HttpRequestMessage. The request key from its metadata
 * selects a URI template via the configuration reader held by
 * DeclarationRequestMessageBuilderBase. The local reference number is formatted into that
 * template, and CreateHttpRequestMessage attaches MessageContent as the body.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using HeliosMetaDataKeys = CYRETIX.Sequoia.Common.Domain.Constants.HeliosMessageMetaDataConstants;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSafetyAndSecuritySendRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpSafetyAndSecuritySendRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader) : base(heliosConfigurationReader)
        {

        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue(HeliosMetaDataKeys.LocalReferenceNumber);
            var requestKey = messagePayload.GetMetaDataValue(HeliosMetaDataKeys.RequestKey);

            Logger.Debug(x => x.Message("Invoking Helios config reader to get configuration value for request key: [{0}]", requestKey));

            // The returned template is expected to hold at most one placeholder, since only one
            // value is formatted into it next.
            var uri = HeliosConfigurationReader.GetConfigurationValue(requestKey);

            // For example, the template 'a/{0}/b' with L9 yields 'a/L9/b'. A {1} in the template
            // throws FormatException, and a null template throws ArgumentNullException.
            var formattedUri = string.Format(uri, localReferenceNumber);

            Logger.Debug(x => x.Message("Creating HTTP request with URI: [{0}] and payload: [{1}]",
                formattedUri, messagePayload.MessageContent));

            return CreateHttpRequestMessage(HttpMethod.Post, formattedUri, messagePayload.MessageContent);
        }

    }
}
