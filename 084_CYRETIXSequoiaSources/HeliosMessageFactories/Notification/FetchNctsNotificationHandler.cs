/*
 * Fetches an unread Helios notification over HTTP, puts its content on a callback queue and then
 * acknowledges receipt to Helios with an HTTP PUT. HandleMessage drives the flow and stops early
 * if the payload has no message ID or the fetch yields no content; in those cases nothing is
 * queued or acknowledged. The fetch URI is a configuration value keyed by the payload's message
 * action, formatted with the local reference number and message ID. The acknowledgement URI comes
 * from a fixed configuration key. One HTTP client, built in the constructor, serves both calls.
 * Non-success responses are logged and swallowed, while exceptions are logged and rethrown.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Msmq;

using Microsoft.Practices.Unity;

using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class FetchNctsNotificationHandler : IFetchHeliosNotificationHandler
    {
        /// <summary>
        /// Static, so every handler instance shares it; it is named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;

        public FetchNctsNotificationHandler(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // The container must be assigned first, because GetHttpClient resolves the client
            // factory from m_UnityContainer and would get a null field otherwise.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // The LRN is used both for logging and as the first argument when formatting the fetch
            // URI, and it is sent in the acknowledgement body.
            var lrn = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            // The ID is nullable, and without it there is nothing to fetch or acknowledge.
            if (messagePayload.HeliosMessageId is null)
            {
                Logger.Error(x => x.Message("Unable to proceed with fetching unread helois notification as no MessageID is specified for message with LRN: [{0}].", lrn));
                return;
            }

            var messageId = messagePayload.HeliosMessageId.Value;

            // The message action names the configuration key whose value is the URI template for
            // this fetch.
            var content = await GetUnreadMessage(lrn, messageId, messagePayload.MessageAction);

            // Null means a non-success response from GetUnreadMessage, and empty means a success
            // response with no body. Both end here without queueing or acknowledging.
            if (string.IsNullOrEmpty(content))
            {
                Logger.Error(x => x.Message("No message was returned from Helios for MessageID: [{0}] and LRN: [{1}]", messageId, lrn));
                return;
            }

            // The payload is changed in place, and that same instance is what gets sent to the
            // queue.
            messagePayload.CommunicationType = CYRETIX.Sequoia.Common.Domain.Enum.MessageCommunicationType.NotificationResponse;
            messagePayload.MessageContent = content;

            Logger.Info(x => x.Message("About to send message content for Local Reference Number:[{0}] with the Helios MessageId:[{1}] to Message Processing Engine queue.", lrn, messageId));
            // The send happens before the acknowledgement, so if the send throws, Helios is never
            // told the message was received.
            SendHeliosMessageToMessageProcessingEngineQueue(messagePayload, callbackQueue);

            Logger.Debug(x => x.Message(
                             "About to notify Helios message with Local Reference Number:[{0}] and Helios MessageId:[{1}] was processed successfully.",
                             lrn, messageId));
            // A non-success acknowledgement is only logged, so HandleMessage still completes
            // normally.
            await InvokeHeliosToAcknowledgeMessage(lrn, messageId);
            
        }

        private async Task InvokeHeliosToAcknowledgeMessage(string localReferenceNumber, Guid messageId)
        {
            var confirmMessageReveivedUri = m_HeliosConfigurationReader.GetConfigurationValue("ConfirmNctsMessageReceived");
            // The PUT body is the JSON form of the LRN and message ID.
            var serialisedAcknowledgementArgs = JsonConvert.SerializeObject(new ConfirmNctsMessageReceivedArgs(localReferenceNumber, messageId));
            HttpResponseMessage response = null;

            try
            {
                Logger.Debug(x => x.Message("About to Put acknowledged message on URI: [{0}] with args: [{1}]", confirmMessageReveivedUri, serialisedAcknowledgementArgs));
                response = await m_Client.PutAsync(confirmMessageReveivedUri, serialisedAcknowledgementArgs);

                string responseContent = string.Empty;

                // The body is read only when content exists; otherwise the logs show an empty
                // string.
                if (response.Content != null)
                {
                    responseContent = await response.Content?.ReadAsStringAsync();
                }

                if (!response.IsSuccessStatusCode)
                {
                    // A 404 is logged without the URI or body, unlike other failure codes.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found."));
                        return;
                    }

                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                                     confirmMessageReveivedUri, (int)response.StatusCode, responseContent));
                    return;
                }

                Logger.Debug(x => x.Message(
                                 "Response status for acknowledged : {0}{1}Response content: {2}",
                                 (int)response.StatusCode, Environment.NewLine, responseContent));

            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", confirmMessageReveivedUri).Exception(e));
                // A bare throw keeps the original stack trace, and the exception reaches
                // HandleMessage's caller.
                throw;
            }
        }

        private async Task<string> GetUnreadMessage(string localReferenceNumber, Guid messageId, string messageAction)
        {
            Logger.Debug(x => x.Message(
                             "Retrieving serialised response content for Local Reference Number:[{0}] with the Helios MessageId:[{1}]",
                             localReferenceNumber, messageId));
            var getUnreadMessageUri = m_HeliosConfigurationReader.GetConfigurationValue(messageAction);
            HttpResponseMessage response = null;

            try
            {
                // For example, a template ending "{0}/{1}" with LRN "ABC" gives ".../ABC/"
                // followed by the GUID. A null or malformed template throws here, inside the try,
                // so it is logged and rethrown.
                var formattedUri = string.Format(getUnreadMessageUri, localReferenceNumber, messageId);

                Logger.Debug(x => x.Message("About to GetMessageByLrnAndId on URI: [{0}]", formattedUri));
                response = await m_Client.GetAsync(formattedUri);

                string responseContent = string.Empty;
                
                if (response.Content != null)
                {
                    responseContent = await response.Content?.ReadAsStringAsync();
                }

                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                        // Returning null makes HandleMessage stop without queueing.
                        return null;
                    }

                    // The log shows the unformatted template, not the formatted URI.
                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                                     getUnreadMessageUri, (int)response.StatusCode, responseContent));
                    return null;
                }
                
                Logger.Debug(x => x.Message(
                                 "Response status: {0}{1}Response content: {2}",
                                 (int)response.StatusCode, Environment.NewLine, responseContent));
                // On success this can be an empty string, which HandleMessage treats the same as
                // no message.
                return responseContent;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", getUnreadMessageUri).Exception(e));
                throw;
            }
        }

        private void SendHeliosMessageToMessageProcessingEngineQueue(HeliosMessagePayload message, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            callbackQueue.Send(message);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Debug("Initialising Http client");
            // The factory is resolved once per handler, and its client is kept for the handler's
            // lifetime.
            var factory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return factory.GetHttpClient();
        }
    }
}
