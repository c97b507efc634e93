/*
 * Builds an HTTP POST request that sends a declaration, using the metadata carried on a message
 * payload. GetHttpRequestMessage copies the local reference number, badge and target system into a
 * SendCnsDeclarationPayload and serializes it to JSON. It addresses the request to the
 * configuration value keyed "Send" plus the gateway, with the reference number added through the
 * base class's UrlCombine.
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
    /// A request factory for creating a HttpRequestMessage for sending a CDS declaration
    /// </summary>
    public class HttpCnsSendRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        #region Fields

        /// <summary>
        /// Static logger shared by all instances, registered under the HeliosGatewayController type
        /// rather than under this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HttpCnsSendRequestMessageBuilder"/> class.
        /// </summary>
        public HttpCnsSendRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Creates an HttpRequestMessage for sending a declaration to CDS
        /// </summary>
        /// <param name="messagePayload">
        /// The message payload.
        /// </param>
        /// <returns>
        /// The <see cref="HttpRequestMessage"/>.
        /// </returns>
        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            string localReferenceNumber;

            localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for sending an CDS declaration sent via the MCP gateway with LRN: [{0}]", localReferenceNumber));

            var declarationPayload = new SendCnsDeclarationPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                BadgeCode = $"{messagePayload.GetMetaDataValue("BadgeCode")}{messagePayload.GetMetaDataValue("BadgeLocation")}",
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            var encodedPayload = JsonConvert.SerializeObject(declarationPayload);

            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // The gateway is not checked here, so a null or empty value still yields a key, plain
            // "Send", which is passed to the configuration reader as is.
            var gateway = messagePayload.GetMetaDataValue("Gateway");

            // For gateway "Cns" the key read is "SendCns", and the local reference number is then
            // combined onto that configured base URL.
            var operationUrl = 
                UrlCombine(HeliosConfigurationReader.GetConfigurationValue($"Send{gateway}"),
                                          localReferenceNumber);

            // POST is used for sending, and the JSON built above becomes the request body.
            return CreateHttpRequestMessage(HttpMethod.Post, operationUrl, encodedPayload);
        }

        #endregion
    }
}
