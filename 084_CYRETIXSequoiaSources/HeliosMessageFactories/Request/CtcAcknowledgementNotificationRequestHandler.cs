/*
 * Sends an acknowledgement for a Helios message payload to an HTTP endpoint with a PUT request.
 * The handler is built with a Unity container and a configuration reader, and it resolves an
 * authenticated HTTP client once, at construction. For each message, the payload's RequestKey
 * metadata is mapped to a URI segment through the configuration reader. A small JSON body is built
 * from the TraderReference and MessageId metadata and sent to that segment. Non-success responses
 * are only logged, while exceptions are logged and then rethrown to the caller.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class CtcAcknowledgementNotificationRequestHandler : IHeliosRequestHandler
    {
        
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;

        public CtcAcknowledgementNotificationRequestHandler(IUnityContainer unityContainer, IHeliosConfigurationReader heliosConfigurationReader)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // This must run after the container field is assigned, because GetHttpClient resolves
            // the client factory from m_UnityContainer; the one client is then reused for every
            // message.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload,
            MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            await ProcessHttpRequestMessage(messagePayload);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }

        private async Task ProcessHttpRequestMessage(HeliosMessagePayload messagePayload)
        {
            try
            {
                var requestKey = messagePayload.GetMetaDataValue("RequestKey");
                Logger.Debug(x => x.Message("Invoking Helios config reader to get configuration value for request key: [{0}]", requestKey));
                var uriSegment = m_HeliosConfigurationReader.GetConfigurationValue(requestKey);
                var traderReference = messagePayload.GetMetaDataValue("TraderReference");
                var messageId = messagePayload.GetMetaDataValue("MessageId");
                // The doubled braces emit literal braces, so TraderReference "T1" and MessageId
                // "42" give {"TraderReference":"T1","MessageLogIdentifier":"42"}.
                var jsonContent = $"{{\"TraderReference\":\"{traderReference}\",\"MessageLogIdentifier\":\"{messageId}\"}}";
                
                Logger.Debug(x => x.Message("About to Put acknowledged message on URI: [{0}]", uriSegment));
                
                var response = await m_Client.PutAsync(uriSegment, jsonContent); 
                
                var responseContent = string.Empty;
                // If the response has no content, responseContent stays the empty string, and that
                // is what the logs show.
                if (response.Content != null) responseContent = await response.Content.ReadAsStringAsync();
                // Failure statuses do not throw, so HandleMessage still completes normally after a
                // 404 or a 500.
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        // The 404 log entry leaves out the URI and the response body, which the
                        // other failure branch includes.
                        Logger.Error(x => x.Message("Response status was 404: Not Found."));
                    }

                    else
                    {
                        Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}", uriSegment, (int)response.StatusCode, responseContent));
                    }
                }
                else
                {
                    Logger.Debug(x => x.Message("Response status for acknowledged : {0}{1}Response content: {2}", (int)response.StatusCode,Environment.NewLine, responseContent));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke ProcessHttpRequestMessage").Exception(e));
                // A bare throw keeps the original stack trace, so failures in the metadata lookup,
                // the configuration lookup or the PUT reach the caller after being logged.
                throw;
            }
        }

        /// <summary>
        /// Log entries from this handler are recorded under the HeliosGatewayController type, not
        /// this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (HeliosGatewayController));
    }
}
