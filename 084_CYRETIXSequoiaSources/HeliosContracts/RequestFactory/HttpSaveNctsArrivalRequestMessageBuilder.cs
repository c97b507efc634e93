/*
 * Builds a PUT request that saves an NCTS arrival. The payload's message content is sent as the
 * body as it is, without re-serializing it. The address comes from a configuration entry chosen by
 * the payload's RequestKey metadata.
 */
#region Imports

using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

#endregion

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveNctsArrivalRequestMessageBuilder : DeclarationRequestMessageBuilderBase
        , IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpSaveNctsArrivalRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            // The logged text is the raw message content; nothing is serialized in this method.
            Logger.Debug(string.Format("Serialized payload: [{0}]", messagePayload.MessageContent));

            var requestKey = messagePayload.GetMetaDataValue("RequestKey");
            Logger.Debug(string.Format("Retrieving URI value for key: [{0}]", requestKey));

            // The configured value is a format template in which {0} is replaced by the LRN, so
            // "arrivals/{0}" with LRN "L1" gives "arrivals/L1".
            var targetUrl = string.Format(HeliosConfigurationReader.GetConfigurationValue(requestKey), localReferenceNumber);
            Logger.Debug(string.Format("Creating HttpRequestMessage for URI: [{0}]", targetUrl));

            return CreateHttpRequestMessage(HttpMethod.Put, targetUrl, messagePayload.MessageContent);
        }
    }
}
