/*
 * Builds an HTTP POST request that sends a declaration through the gateway named in the payload's
 * metadata. GetHttpRequestMessage puts the local reference number and target system into a
 * SendNctsDeclarationPayload and serializes it with Json.NET. It sends the JSON to a URL made from
 * the configuration value keyed "Send" plus the gateway plus "Declaration", combined with the
 * reference number. Its flow matches the arrival builder except for the payload type and the key
 * suffix.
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
    /// A request factory for creating a HttpRequestMessage for sending a NCTS declaration
    /// </summary>
    public class HttpNctsSendRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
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
        /// Initializes a new instance of the <see cref="HttpNctsSendRequestMessageBuilder"/> class.
        /// </summary>
        public HttpNctsSendRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Creates an HttpRequestMessage for sending a NCTS declaration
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

            // Not validated, so a null or empty gateway still produces a configuration key below
            // rather than stopping the build.
            string gateway = messagePayload.GetMetaDataValue("Gateway");

            Logger.Debug(x => x.Message("About to create a HttpRequestMessage for sending a NCTS declaration with LRN: [{0}]", localReferenceNumber));

            // Only the reference number and target system are sent in the body, and no badge
            // values are read.
            var declarationPayload = new SendNctsDeclarationPayload
            {
                LocalReferenceNumber = localReferenceNumber,
                TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem")
            };

            Logger.Debug(x => x.Message("About to serialize payload for LRN: [{0}]", localReferenceNumber));

            var encodedPayload = JsonConvert.SerializeObject(declarationPayload);
          
            Logger.Debug(x => x.Message("Serialized payload: [{0}]", encodedPayload));

            // With gateway "Ncts" and LRN "L1", the key "SendNctsDeclaration" is read and its
            // value is combined with "L1". A null gateway gives "SendDeclaration".
            var operationUrl = UrlCombine(HeliosConfigurationReader.GetConfigurationValue($"Send{gateway}Declaration"),
                                          localReferenceNumber);

            // POST is used, and the base class's CreateHttpRequestMessage attaches the JSON built
            // above.
            return CreateHttpRequestMessage(HttpMethod.Post, operationUrl, encodedPayload);
        }

        #endregion
    }
}
