/*
 * Builds the HTTP PUT that cancels a declaration sent through a gateway. It reads the LRN, reason,
 * superseding MRN, badge and target system from the payload metadata and serializes them to JSON.
 * The endpoint comes from a configuration key named after the gateway, with the LRN appended. When
 * the payload names no gateway, it logs a warning and returns null instead of a request.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpMcpCancelRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpMcpCancelRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        { }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            // With no gateway the configuration key cannot be formed. The method therefore returns
            // null rather than throwing, so callers must check for null before sending.
            if(string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send message to CDS. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for cancelling an CDS declaration sent via the MCP gateway with LRN: [{0}]", localReferenceNumber));

            var payload = new CancelMcpDeclarationPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                Reason = messagePayload.GetMetaDataValue("ReasonForDeletion"),
                DuplicateMrn = messagePayload.GetMetaDataValue("SupersedingMrn"),
                BadgeCode = string.Format("{0}{1}", messagePayload.GetMetaDataValue("BadgeCode"), messagePayload.GetMetaDataValue("BadgeLocation")),
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(payload);

            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // The key is "Delete" plus the gateway as given: gateway "Mcp" reads "DeleteMcp".
            // UrlCombine then appends the LRN as the last path part.
            var uri = UrlCombine(HeliosConfigurationReader.GetConfigurationValue(string.Format("Delete{0}", gateway)), localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Put, uri, encodedPayload);
        }
    }
}
