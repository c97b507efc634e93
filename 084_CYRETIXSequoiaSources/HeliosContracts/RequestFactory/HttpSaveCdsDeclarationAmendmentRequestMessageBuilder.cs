/*
 * Builds the PUT request for saving an amended declaration. The URL is read from configuration
 * under the payload's RequestKey metadata and used as it is, with no reference number appended.
 * The payload content is wrapped as the AmendedDeclarationToSave property of a JSON object.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveCdsDeclarationAmendmentRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        public HttpSaveCdsDeclarationAmendmentRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader) : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            string requestKey = messagePayload.GetMetaDataValue("RequestKey");
            string url = HeliosConfigurationReader.GetConfigurationValue(requestKey);

            // The content is inserted raw, not quoted, so it must already be a valid JSON value
            // for the body to parse.
            var sendContent = $@"{{""AmendedDeclarationToSave"":{messagePayload.MessageContent}}}";

            return CreateHttpRequestMessage(HttpMethod.Put, url, sendContent);
        }
    }
}
