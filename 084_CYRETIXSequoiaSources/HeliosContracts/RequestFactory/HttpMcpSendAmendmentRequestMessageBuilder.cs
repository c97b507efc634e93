/*
 * Builds the HTTP POST that sends an MCP declaration amendment. It reads the reference number,
 * target system, amendment reason and badge parts from the payload metadata and serializes them as
 * JSON. It posts to an address taken from a configuration format string keyed by the upper-cased
 * gateway. The body has the same shape as the CNS amendment body, badge code included. A missing
 * gateway ends the build with a warning and a null return.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpMcpSendAmendmentRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpMcpSendAmendmentRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            if (string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send amendment message to MCP. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for sending a CDS declaration amendment with LRN: [{0}]", localReferenceNumber));

            var sendMcpDeclarationAmendmentPayload = new SendMcpDeclarationAmendmentPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem"),
                ReasonForAmendment = messagePayload.GetMetaDataValue("ReasonForDeclarationAmendment"),
                BadgeCode = string.Format("{0}{1}", messagePayload.GetMetaDataValue("BadgeCode"), messagePayload.GetMetaDataValue("BadgeLocation"))
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));
            var encodedPayload = JsonConvert.SerializeObject(sendMcpDeclarationAmendmentPayload);

            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // For gateway "mcp" the key is "SendAmendmentMCP". Its value must contain {0} for the
            // reference number to appear in the address, and any higher placeholder throws
            // FormatException.
            var uri = string.Format(HeliosConfigurationReader.GetConfigurationValue(string.Format("SendAmendment{0}", gateway.ToUpper())), localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Post, uri, encodedPayload);
        }
    }
}
