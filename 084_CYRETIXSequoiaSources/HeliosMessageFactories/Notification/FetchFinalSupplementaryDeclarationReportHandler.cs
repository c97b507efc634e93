/*
 * Fetches a final supplementary declaration report over HTTP and, when the fetch succeeds, returns
 * it on the supplied callback queue as a notification response. HandleMessage reads the request
 * key and local reference number from the payload metadata. It formats them into a URI taken from
 * configuration and awaits GetReport. The HTTP client is created once per handler instance in the
 * constructor, from a factory resolved out of the Unity container. A failed status produces null
 * and nothing is sent, while exceptions are logged and rethrown to the caller.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Msmq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class FetchFinalSupplementaryDeclarationReportHandler : IFetchHeliosNotificationHandler
    {
        /// <summary>
        /// One logger per closed type, shared by every instance and keyed on the declaring type
        /// found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;

        public FetchFinalSupplementaryDeclarationReportHandler(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves the
            // factory through it.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            string localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            string requestKey = messagePayload.GetMetaDataValue("RequestKey");
            // The configured value is a format template, so a template "reports/{0}" with LRN
            // "ABC123" gives "reports/ABC123".
            string uri = string.Format(m_HeliosConfigurationReader.GetConfigurationValue(requestKey), localReferenceNumber);
            string messageContentString = await GetReport(uri);

            // Null only comes from a non-success status, so in that case the callback queue
            // receives nothing.
            if (messageContentString == null)
            {
                Logger.Warn(x => x.Message("No response was returned for final supplementary declaration report with LRN: [{0}]. ", localReferenceNumber));
            }
            else
            {
                // The incoming payload is changed in place and reused as the reply rather than
                // copied.
                messagePayload.CommunicationType = MessageCommunicationType.NotificationResponse;
                messagePayload.MessageContent = messageContentString;

                Logger.Info(x => x.Message("About to pass NotificationResponse back to the MPE for final supplementary declaration report with LRN: [{0}]", localReferenceNumber));

                SendHeliosMessageToMessageProcessingEngineQueue(messagePayload, callbackQueue);
            }
        }

        private void SendHeliosMessageToMessageProcessingEngineQueue(HeliosMessagePayload message, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            callbackQueue.Send(message);
        }

        private async Task<string> GetReport(string uri)
        {
            try
            {
                Logger.Debug(x => x.Message("About to get final supplementary declaration report on URI: [{0}]", uri));

                HttpResponseMessage response = await m_Client.GetAsync(uri);

                // If the response has no content this stays empty, so a success returns "" rather
                // than null and that empty report is still sent.
                var responseContent = string.Empty;

                if (response.Content != null)
                {
                    responseContent = await response.Content?.ReadAsStringAsync();
                }

                // The body is read before the status check so the error log below can include it.
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                        return null;
                    }

                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}", uri, (int)response.StatusCode, responseContent));
                    return null;
                }

                Logger.Debug(x => x.Message("Response status: {0}{1}Response content: {2}", (int)response.StatusCode, Environment.NewLine, responseContent));

                return responseContent;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));

                // A bare throw keeps the original stack, and HandleMessage does not catch it, so
                // the exception reaches HandleMessage's caller.
                throw;
            }
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Debug("Initialising Http client");
            var client = m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
            return client;
        }
    }
}
