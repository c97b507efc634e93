/*
 * Turns a message payload's metadata into an HTTP PUT request that cancels a declaration, or
 * returns null when the payload names no gateway. GetHttpRequestMessage reads the gateway and
 * local reference number first. It then copies further metadata into a
 * CancelCnsDeclarationPayload, serializes it to JSON with Json.NET, and hands the JSON to the base
 * class's CreateHttpRequestMessage. The target URL comes from a configuration value keyed by
 * "Delete" plus the gateway, combined with the local reference number.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    using CYRETIX.Common.Extensions;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Http.Configuration;
    using Newtonsoft.Json;
    using System.Net.Http;

    /// <summary>
    /// A request factory for creating a HttpRequestMessage for cancelling a CDS declaration
    /// </summary>
    public class HttpCnsCancelRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        #region Fields

        /// <summary>
        /// Static, so every instance shares one logger, and it is registered under the
        /// HeliosGatewayController type rather than under this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpCnsCancelRequestMessageBuilder"/> class.
        /// </summary>
        public HttpCnsCancelRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Creates an HttpRequestMessage for cancelling a declaration that was sent to CDS via the MCP gateway
        /// </summary>
        /// <param name="messagePayload">
        /// The message payload.
        /// </param>
        /// <returns>
        /// The <see cref="HttpRequestMessage"/>.
        /// </returns>
        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var gateway = messagePayload.GetMetaDataValue("Gateway");

            // Read before the gateway check so that the warning below can name the reference
            // number.
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            // IsNullOrEmpty treats both null and empty as absent, while a whitespace-only gateway
            // passes and ends up inside the configuration key. Callers must handle the null
            // return, because no request is built in that case.
            if (string.IsNullOrEmpty(gateway))
            {
                Logger.Warn(x => x.Message("Unable to send message to CDS. No gateway found in message payload for LRN: [{0}]", localReferenceNumber));
                return null;
            }

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for cancelling an CDS declaration sent via the MCP gateway with LRN: [{0}]", localReferenceNumber));

            var cancelCnsPayload = new CancelCnsDeclarationPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                Reason = messagePayload.GetMetaDataValue("ReasonForDeletion"),
                DuplicateMrn = messagePayload.GetMetaDataValue("SupersedingMrn"),
                BadgeCode = $"{messagePayload.GetMetaDataValue("BadgeCode")}{messagePayload.GetMetaDataValue("BadgeLocation")}",
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(cancelCnsPayload);

            Logger.Debug($"Serialized payload: [{encodedPayload}]");

            // With gateway "Mcp" and LRN "L1", the configuration key read is "DeleteMcp", and its
            // value is combined with "L1" by the base class's UrlCombine.
            var operationUrl = UrlCombine(HeliosConfigurationReader.GetConfigurationValue($"Delete{gateway}"),
                localReferenceNumber);

            // Cancellation goes out as PUT, whereas the send builders use POST.
            return CreateHttpRequestMessage(HttpMethod.Put, operationUrl, encodedPayload);
        }

        #endregion
    }
}
