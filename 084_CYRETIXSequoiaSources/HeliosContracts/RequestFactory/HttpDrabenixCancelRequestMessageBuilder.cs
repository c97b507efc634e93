/*
 * Builds the PUT request that cancels a declaration sent through the Drabenix gateway. The
 * payload's metadata supplies the LRN, gateway, deletion reason, superseding MRN, badge parts and
 * target system, and these are packed into a JSON body. The gateway name selects the configured
 * delete address, and the LRN is appended to it. A missing gateway produces a logged warning and a
 * null result.
 */
#region Imports

using System.Linq.Expressions;
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

#endregion

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    /// <summary>
    /// This class builds a PUT request to CDS Drabenix that tells it to
    /// cancel a declaration with the given local reference ID using information
    /// from the HeliosMessagePayload passed in
    /// </summary>
    public class HttpDrabenixCancelRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpDrabenixCancelRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var gateway = messagePayload.GetMetaDataValue("Gateway");

            // The gateway is needed to build the configuration key, so the method stops here with
            // null rather than build a request without an address.
            if (string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send message to CDS. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for cancelling an CDS declaration sent via the Drabenix gateway with LRN: [{0}]", localReferenceNumber));

            // The metadata keys and the payload property names differ: ReasonForDeletion fills
            // Reason, and SupersedingMrn fills DuplicateMrn.
            var cancelDeclarationPayload = new CancelDrabenixDeclarationPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                Reason = messagePayload.GetMetaDataValue("ReasonForDeletion"),
                DuplicateMrn = messagePayload.GetMetaDataValue("SupersedingMrn"),
                BadgeCode = $"{messagePayload.GetMetaDataValue("BadgeCode")}{messagePayload.GetMetaDataValue("BadgeLocation")}",
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(cancelDeclarationPayload);
            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // The key is "Delete" followed by the gateway, for example "DeleteFoo" for a Gateway
            // of "Foo". The request uses PUT, while the send builders use POST.
            var targetUrl = UrlCombine(
                HeliosConfigurationReader.GetConfigurationValue($"Delete{gateway}"),
                localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Put, targetUrl, encodedPayload);
        }
    }
}
