/*
 * Turns a notification about an export message into queued content. It reads the message ID from
 * the payload and fetches the message body over HTTP from a URI chosen by the payload's action. It
 * copies that body into the same payload and puts the payload on the callback queue. It then
 * acknowledges the message with a PUT. A fetch that yields nothing stops the flow, so nothing is
 * queued and nothing is acknowledged. The HTTP client is resolved once in the constructor and
 * reused by both calls.
 */
using System;
using System.Net;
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
    public class FetchExportNotificationHandler : IFetchHeliosNotificationHandler
    {
        /// <summary>
        /// Static, so one logger serves all instances; the static constructor creates it for the
        /// type that declares that constructor.
        /// </summary>
        private static readonly ILoggingService Logger;
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;

        static FetchExportNotificationHandler()
        {
            Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        }

        public FetchExportNotificationHandler(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;

            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves its
            // factory from that field.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A missing ID throws instead of logging and returning, so the caller sees this
            // failure; once non-null, the value is cast to Guid.
            if (messagePayload.HeliosMessageId == null)
            {
                throw new InvalidOperationException("Unable to proceed with fetching Export message notification as the MessageID could not be obtained");
            }
            var messageId = (Guid) messagePayload.HeliosMessageId;

            var exportMessageContent = await GetUnreadMessage(messageId, messagePayload.MessageAction);

            // Null comes back for 404 and other non-success statuses, while an empty string comes
            // back for a successful response with no content; both end here without queueing or
            // acknowledging.
            if (string.IsNullOrEmpty(exportMessageContent))
            {
                Logger.Error(x => x.Message("No message was returned from Helios for export MessageID: [{0}]", messageId));
                return;
            }

            // The incoming payload is changed in place, and this same object is what gets queued.
            messagePayload.CommunicationType = MessageCommunicationType.NotificationResponse;
            messagePayload.MessageContent = exportMessageContent;

            //Send to Message processing Engine
            Logger.Info(x => x.Message("About to send message content for Export notification with MessageID: [{0}] to Message Processing Engine queue.", messageId));
            SendHeliosMessageToMessageProcessingEngineQueue(messagePayload, callbackQueue);

            //Respond to Helios
            Logger.Debug(x => x.Message("About to notify Helios that Export message with Helios MessageId: [{0}] was processed successfully.", messageId));
            // Acknowledgement comes only after Send; if Send throws, Helios is never acknowledged
            // for this message.
            await InvokeHeliosToAcknowledgeMessage(messageId);
        }

        private async Task InvokeHeliosToAcknowledgeMessage(Guid messageId)
        {
            // The configured value is a format string, and its {0} is replaced by the message ID,
            // for example "…/{0}/ack" becomes "…/<guid>/ack".
            var acknowledgeExportMessageUri = m_HeliosConfigurationReader.GetConfigurationValue("AcknowledgeExportMessageNotification");

            try
            {
                var acknowledgementUri = string.Format(acknowledgeExportMessageUri, messageId);
                Logger.Debug(x => x.Message("About to Put acknowledged message on URI: [{0}]", acknowledgementUri));

                // Doubled braces escape literal braces in string.Format, producing a body like {
                // "MessageIdentifier": "<guid>" }.
                var contentJson = string.Format("{{ \"MessageIdentifier\": \"{0}\" }}", messageId);
                var response = await m_Client.PutAsync(acknowledgementUri, contentJson);

                var responseContent = string.Empty;
                if (response.Content != null)
                {
                    responseContent = await response.Content.ReadAsStringAsync();
                }

                // Non-success statuses are only logged, so the caller treats the acknowledgement
                // as finished; only exceptions reach the caller.
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found."));
                        return;
                    }

                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                        acknowledgementUri, (int)response.StatusCode, responseContent));
                    return;
                }

                Logger.Debug(x => x.Message("Response status for acknowledged : {0}{1}Response content: {2}", (int)response.StatusCode, Environment.NewLine, responseContent));
            }
            catch (Exception e)
            {
                // Logs the unformatted template because acknowledgementUri is scoped inside the
                // try; the exception is rethrown so HandleMessage fails.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", acknowledgeExportMessageUri).Exception(e));
                throw;
            }
        }

        private async Task<string> GetUnreadMessage(Guid messageId, string messageAction)
        {
            Logger.Debug(x => x.Message("Retrieving export message from Helios for MessageId: [{0}]", messageId));
            // The payload's action string is the configuration key, so different actions can fetch
            // from different URIs with the same ID substitution.
            var getUnreadMessageUri = m_HeliosConfigurationReader.GetConfigurationValue(messageAction);

            try
            {
                var formattedUri = string.Format(getUnreadMessageUri, messageId);
                Logger.Debug(x => x.Message("About to invoke Helios on URI: [{0}]", formattedUri));

                var response = await m_Client.GetAsync(formattedUri);

                var responseContent = string.Empty;
                if (response.Content != null)
                {
                    responseContent = await response.Content.ReadAsStringAsync();
                }

                // Content is read before the status check so that the body of a failed response
                // can be logged.
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                        return null;
                    }

                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                        formattedUri, (int)response.StatusCode, responseContent));
                    return null;
                }

                Logger.Debug(x => x.Message("Response status: {0}{1}Response content: {2}", (int)response.StatusCode, Environment.NewLine, responseContent));
                // This may be an empty string when the response had no content; HandleMessage
                // treats that the same as a failed fetch.
                return responseContent;
            }
            catch (Exception e)
            {
                // Network or formatting errors are logged with the raw template and rethrown
                // rather than turned into null.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", getUnreadMessageUri).Exception(e));
                throw;
            }
        }

        private void SendHeliosMessageToMessageProcessingEngineQueue(HeliosMessagePayload message, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // The queue is supplied by the caller, so where the content goes is decided outside
            // this class.
            callbackQueue.Send(message);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Debug((object)"Initialising Http client");
            // Resolved once per handler instance; the returned client is kept in m_Client for all
            // later GET and PUT calls.
            var clientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();


            return clientFactory.GetHttpClient();
        }
    }
}
