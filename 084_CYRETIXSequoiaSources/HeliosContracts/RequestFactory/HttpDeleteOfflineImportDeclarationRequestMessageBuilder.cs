/*
 * Builds a DELETE request for an offline import declaration. The payload's request key names a
 * configuration entry whose value is used directly as the URI, with no LRN or gateway substituted,
 * and the payload's message content is passed along as the body.
 */
using System;
using System.Net.Http;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class HttpDeleteOfflineImportDeclarationRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpDeleteOfflineImportDeclarationRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var requestKey = messagePayload.GetMetaDataValue("RequestKey");

            // A null or empty key is rejected with ArgumentNullException before any configuration
            // lookup, even though requestKey is a metadata value rather than a method parameter.
            if (string.IsNullOrEmpty(requestKey)) 
            {
                throw new ArgumentNullException("requestKey");
            }

            Logger.Debug(x => x.Message("About to get URI segment from HTTP configuration reader using request key: [{0}]", requestKey));

            var uriSegment = HeliosConfigurationReader.GetConfigurationValue(requestKey);

            Logger.Debug(x =>x.Message("HTTP configuration reader returned URI: [{0}]", uriSegment));

            // Unlike the arrive builders, this one uses HTTP DELETE and does not run the URI
            // through string.Format.
            return CreateHttpRequestMessage(HttpMethod.Delete, uriSegment, messagePayload.MessageContent);
        }
    }
}
