/*
 * Builds the PUT request for saving a new declaration. The URL configured under RequestKey gets
 * the LocalReferenceNumber metadata appended through UrlCombine. The JSON body repeats that same
 * reference number beside the payload content.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.Net.Http;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveCdsDeclarationRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        public HttpSaveCdsDeclarationRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader) : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            string lrn = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            string requestKey = messagePayload.GetMetaDataValue("RequestKey");

            string url = UrlCombine(HeliosConfigurationReader.GetConfigurationValue(requestKey), lrn);

            // For example, lrn ABC with content {"x":1} gives
            // {"LocalReferenceNumber":"ABC","DeclarationToSave":{"x":1}}, where the content is
            // inserted raw and the lrn is quoted.
            var sendContent = $@"{{""LocalReferenceNumber"":""{lrn}"",""DeclarationToSave"":{messagePayload.MessageContent}}}";

            return CreateHttpRequestMessage(HttpMethod.Put, url, sendContent);
        }
    }
}
