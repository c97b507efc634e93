/*
 * Builds the HTTP PUT that saves NCTS unloading remarks. It forwards the payload's MessageContent
 * unchanged as the body. The URI template is found by the configuration key named in the payload's
 * RequestKey metadata, with the LRN filled into it.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveNctsUnloadingRemarksRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpSaveNctsUnloadingRemarksRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        { }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            Logger.Debug(string.Format("Serialized payload: [{0}]", messagePayload.MessageContent));
            
            var requestKeyMetaValue = messagePayload.GetMetaDataValue("RequestKey");
            Logger.Debug(string.Format("Retrieving URI value for key: [{0}]", requestKeyMetaValue));

            // The configured value is a format template rather than a base URL. For example,
            // ".../remarks/{0}" with LRN "L1" gives ".../remarks/L1", and a template without {0}
            // simply leaves the LRN out.
            var uri = string.Format(HeliosConfigurationReader.GetConfigurationValue(requestKeyMetaValue), localReferenceNumber);
            Logger.Debug(string.Format("Creating HttpRequestMessage for URI: [{0}]", uri));

            return CreateHttpRequestMessage(HttpMethod.Put, uri, messagePayload.MessageContent);
        }
    }
}
