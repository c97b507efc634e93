/*
 * Builds a PUT request that saves an NCTS declaration. The payload's content is wrapped in a JSON
 * object keyed by the LRN.
 */
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveNctsDeclarationRequestMessageBuilder : DeclarationRequestMessageBuilderBase,
                                                                IHttpRequestMessageBuilder
    {
        public HttpSaveNctsDeclarationRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var requestKey = messagePayload.GetMetaDataValue("RequestKey");

            // The RequestKey metadata selects the configured base address, and the LRN is passed
            // to UrlCombine with it.
            var targetUrl = UrlCombine(HeliosConfigurationReader.GetConfigurationValue(requestKey), localReferenceNumber);
            // The body is built by string concatenation. LRN "L1" and content {"a":1} give
            // {"LocalReferenceNumber":"L1","DeclarationToSave":{"a":1}}. The content is inserted
            // raw, so it must itself be JSON for the result to parse.
            var keyedMessage = "{\"LocalReferenceNumber\":\"" + localReferenceNumber + "\"" + ",\"DeclarationToSave\":" +
                               messagePayload.MessageContent + "}";

            return CreateHttpRequestMessage(HttpMethod.Put, targetUrl, keyedMessage);
        }
    }
}
