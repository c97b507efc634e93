/*
 * Builds the POST request that asks CDS to send a declaration through the Drabenix gateway. The
 * LRN, target system, badge code and badge location from the payload's metadata go into a JSON
 * body. The configuration entry named "Send" plus the gateway gives the base address, and the LRN
 * is appended to it. The gateway is read directly into that key at the point of use.
 */
#region Imports

using System.Linq.Expressions;
using System.Net.Http;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Newtonsoft.Json;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

#endregion

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    /// <summary>
    /// This class builds a POST request that tells CDS Drabenix to send
    /// a declaration with the given local reference ID using information from the 
    /// HeliosMessagePayload passed in
    /// </summary>
    public class HttpDrabenixSendRequestMessageBuilder : DeclarationRequestMessageBuilderBase, IHttpRequestMessageBuilder
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public HttpDrabenixSendRequestMessageBuilder(IHeliosConfigurationReader heliosConfigurationReader)
            : base(heliosConfigurationReader)
        {
        }

        public HttpRequestMessage GetHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            Logger.Debug(
                x =>
                x.Message("About to create a HttpRequestMessage for sending an CDS declaration sent via the Drabenix gateway with LRN: [{0}]",
                  localReferenceNumber));

            // Create a payload to serialize into JSON 
            var sendDeclarationPayload = new SendDrabenixDeclarationPayload
                                      {
                                          LocalReferenceNumber = localReferenceNumber,
                                          TargetCspSystem = messagePayload.GetMetaDataValue("TargetCspSystem"),
                                          BadgeCode = $"{messagePayload.GetMetaDataValue("BadgeCode")}{messagePayload.GetMetaDataValue("BadgeLocation")}"
                                      };

            var encodedPayload = JsonConvert.SerializeObject(sendDeclarationPayload);
            // This message is built with string.Format before Logger.Debug is called, so the
            // formatting happens whatever the log level.
            Logger.Debug(string.Format("Serialized payload: [{0}]", encodedPayload));

            // The gateway metadata is read inline: a Gateway of "Foo" selects the entry "SendFoo",
            // and UrlCombine is then given that base and the LRN.
            var targetUrl = UrlCombine(
                 HeliosConfigurationReader.GetConfigurationValue($"Send{messagePayload.GetMetaDataValue("Gateway")}"),
                localReferenceNumber);

            return CreateHttpRequestMessage(HttpMethod.Post, targetUrl, encodedPayload);
        }
    }
}
