/*
 * Turns a cancellation for a CDS declaration into an HTTP PUT request. Values from the payload
 * metadata are serialized to a JSON body. The address comes from a configuration entry chosen by
 * the gateway name, with the local reference number joined onto it. If the gateway is missing, it
 * logs a warning and returns null instead of a request, so callers must check the result.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpCdsCancelRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpCdsCancelRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }
        
        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            // A null or empty gateway stops the build here. The reference number is read before
            // this check so the warning can name it.
            if (string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send message to CDS. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for cancelling a CDS declaration with LRN: [{0}]", localReferenceNumber));

            // Metadata keys map to differently named fields: ReasonForDeletion fills Reason, and
            // SupersedingMrn fills DuplicateMrn.
            var cancelDeclarationPayload = new CancelCdsDeclarationPayload
                                            {
                                                LocalReferenceNumber = localReferenceNumber,
                                                Reason = messagePayload.GetMetaDataValue("ReasonForDeletion"),
                                                DuplicateMrn = messagePayload.GetMetaDataValue("SupersedingMrn"),
                                                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
                                            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));
            var encodedPayload = JsonConvert.SerializeObject(cancelDeclarationPayload);

            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // The gateway is appended unchanged to "Delete" to form the key, so gateway "Cds"
            // reads "DeleteCds". The amendment builders upper-case it instead. UrlCombine then
            // joins the reference number onto the configured base, rather than substituting it
            // into a placeholder.
            var uri = UrlCombine(HeliosConfigurationReader.GetConfigurationValue(string.Format("Delete{0}", gateway)), localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Put, uri, encodedPayload);
        }

    }
}
