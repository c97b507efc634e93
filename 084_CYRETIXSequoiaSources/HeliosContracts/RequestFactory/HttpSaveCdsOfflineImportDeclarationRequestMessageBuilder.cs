/*
 * Builds a PUT request that saves an offline CDS import declaration, passing the payload's message
 * content through unchanged as the body.
 */
using System;
using System.Net.Http;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpSaveCdsOfflineImportDeclarationRequestMessageBuilder : DeclarationRequestMessageBuilderBase,
                                                                    IHttpRequestMessageBuilder
    {
        public HttpSaveCdsOfflineImportDeclarationRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var requestKey = messagePayload.GetMetaDataValue("RequestKey");
            // The RequestKey metadata names the configuration entry that holds the whole target
            // address. An empty or missing key is rejected with an ArgumentNullException rather
            // than a null return.
            if (string.IsNullOrEmpty(requestKey))
            {
                throw new ArgumentNullException(nameof(requestKey));
            }

            // No LRN is added here; the configured value is used exactly as the URI.
            var uri = HeliosConfigurationReader.GetConfigurationValue(requestKey);
            return CreateHttpRequestMessage(HttpMethod.Put, uri, messagePayload.MessageContent);
        }
    }
}
