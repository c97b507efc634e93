/*
 * Builds an HTTP POST that uploads one document stream for a movement. The URI template is chosen
 * by the request key plus the upper-cased gateway and filled with the target system and MRN. The
 * stream and file name go to the base class helper, which builds the request containing the
 * stream.
 */
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.IO;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class UploadDocumentStreamRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestStreamMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        
        public UploadDocumentStreamRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload, Stream stream)
        {
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var mrn = messagePayload.GetMetaDataValue("MovementReferenceNumber");
            var targetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem");
            var messageKey = messagePayload.GetMetaDataValue("RequestKey");
            var filename = messagePayload.GetMetaDataValue("DocumentFilename");
            // The gateway is upper-cased with no null check, so a payload missing Gateway throws
            // here. For example, key "UploadDocument" with gateway "cds" reads
            // "UploadDocumentCDS".
            var uriPart = string.Format("{0}{1}", messageKey, gateway.ToUpper());

            // The template takes the target system as {0} and the MRN as {1}, in that order.
            var uri = string.Format(HeliosConfigurationReader.GetConfigurationValue(uriPart), targetCspSystem, mrn);

            return CreateHttpRequestMessageContainingStream(HttpMethod.Post, uri, stream, filename);
        }
    }
}
