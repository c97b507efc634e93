/*
 * Builds the POST request that sends an amendment to a declaration via the Drabenix gateway. The
 * LRN, target system, amendment reason and badge parts come from the payload's metadata and are
 * serialized to JSON. The configured address for the gateway is used as a format template, and the
 * LRN is placed into it. Without a gateway, it logs a warning and returns null.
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
    public class HttpDrabenixSendAmendmentRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpDrabenixSendAmendmentRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var gateway = messagePayload.GetMetaDataValue("Gateway");

            // The gateway names the configuration entry, so a missing one ends the method with
            // null before any serialization.
            if (string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send amendment message to Drabenix. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for sending a CDS declaration amendment with LRN: [{0}]", localReferenceNumber));

            // ReasonForDeclarationAmendment metadata fills ReasonForAmendment. BadgeCode joins the
            // code and the location with no separator, as in the other Drabenix builders.
            var amendmentPayload = new SendDrabenixDeclarationAmendmentPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem"),
                ReasonForAmendment = messagePayload.GetMetaDataValue("ReasonForDeclarationAmendment"),
                BadgeCode = $"{messagePayload.GetMetaDataValue("BadgeCode")}{messagePayload.GetMetaDataValue("BadgeLocation")}"
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(amendmentPayload);
            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // Here the configured value is a format string rather than a base address for
            // UrlCombine. A template "declarations/{0}/amendment" with LRN "L1" becomes
            // "declarations/L1/amendment", so the entry has to contain {0} for the LRN to appear.
            var targetUrl = string.Format(
                HeliosConfigurationReader.GetConfigurationValue($"SendAmendment{gateway}"), localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Post, targetUrl, encodedPayload);
        }
    }
}
