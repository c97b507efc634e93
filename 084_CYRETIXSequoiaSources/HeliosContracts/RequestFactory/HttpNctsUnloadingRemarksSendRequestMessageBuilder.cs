/*
 * Builds the HTTP POST that sends NCTS unloading remarks for one LRN. Only the LRN and target
 * system go into the JSON body. The endpoint comes from a configuration key built from the gateway
 * name, with the LRN appended as a path part.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpNctsUnloadingRemarksSendRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpNctsUnloadingRemarksSendRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        { }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for sending a NCTS Unloading Remarks with LRN: [{0}]", localReferenceNumber));

            var payload = new SendNctsUnloadingRemarksPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(payload);

            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // The gateway is inserted as given, not upper-cased: "Ncts" gives
            // "SendNctsUnloadingRemarks". The configuration must hold a key with exactly that
            // spelling.
            var uriPart = string.Format("Send{0}UnloadingRemarks", gateway);

            // The configured base URL is used as it is, and UrlCombine appends the LRN as the
            // final part.
            var uri = UrlCombine(HeliosConfigurationReader.GetConfigurationValue(uriPart), localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Post, uri, encodedPayload);
        }
    }
}
