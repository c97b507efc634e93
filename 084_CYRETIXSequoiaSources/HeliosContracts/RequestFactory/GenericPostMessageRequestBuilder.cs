/*
 * Builds a POST for any Helios message whose RequestKey metadata names a configuration entry. That
 * entry's value is used as-is as the relative URI, with MessageContent as the JSON body.
 */
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class GenericPostMessageRequestBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        public GenericPostMessageRequestBuilder(IHeliosConfigurationReader heliosConfigurationReader) : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            // No placeholders are filled, so the configured URI must already be complete; a null
            // from the base builder is passed straight through.
            var requestKey = messagePayload.GetMetaDataValue("RequestKey");
            var formattedUri = HeliosConfigurationReader.GetConfigurationValue(requestKey);

            var requestMessageContent = messagePayload.MessageContent;

            return CreateHttpRequestMessage(HttpMethod.Post, formattedUri, requestMessageContent);

        }
    }
}
