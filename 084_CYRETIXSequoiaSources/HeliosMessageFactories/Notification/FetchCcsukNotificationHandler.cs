/*
 * Fetches an unread notification from Helios, forwards it to a callback queue and then
 * acknowledges it back to Helios. HandleMessage drives the flow: it needs a message id, fetches
 * the body through GetUnreadMessage, and stops if nothing comes back. When content arrives, it
 * turns the payload into a NotificationResponse, queues it, and only then sends a PUT
 * acknowledgement. A single authenticated client is resolved from the Unity container in the
 * constructor and reused for every request. HTTP failure statuses are only logged, while
 * exceptions are logged and rethrown.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Msmq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class FetchCcsukNotificationHandler : IFetchHeliosNotificationHandler
    {
        /// <summary>
        /// Static, so every handler instance shares one logger named after this type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;

        public FetchCcsukNotificationHandler(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // The container field must be assigned before this call, because GetHttpClient
            // resolves the client factory from m_UnityContainer; swapping it with the line above
            // would dereference a null field.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A payload without an id ends here with only an error log, so nothing is queued or
            // acknowledged.
            if(!messagePayload.HeliosMessageId.HasValue)
            {
                Logger.Error(x => x.Message("Unable to proceed with fetching unread CCSUK notification as no MessageID is specified."));
                return;
            }

            var messageId = messagePayload.HeliosMessageId.Value;

            // MessageAction is passed on as a configuration key that names the URI template, not
            // as a URI itself.
            var operationData = await GetUnreadMessage(messageId, messagePayload.MessageAction); 

            // Covers both the null returned for failure statuses and a successful but empty body;
            // in either case the message is neither forwarded nor acknowledged.
            if (string.IsNullOrEmpty(operationData))
            {
                Logger.Error(x => x.Message("No message was returned from Helios for MessageID: [{0}]", messageId));
                return;
            }

            messagePayload.CommunicationType = MessageCommunicationType.NotificationResponse;
            messagePayload.MessageContent = operationData;

            Logger.Info(x => x.Message("About to send message content with the Helios MessageId:[{0}] to Message Processing Engine queue.", messageId));
            // Queueing comes before acknowledgement, so if Send throws, Helios is never told the
            // message was received.
            SendHeliosMessageToMessageProcessingEngineQueue(messagePayload, callbackQueue);

            Logger.Debug(x => x.Message("About to notify Helios message that Helios MessageId:[{0}] was processed successfully.", messageId));
            // A failure status from the acknowledgement is only logged, and by this point the
            // message has already been queued.
            await InvokeHeliosToAcknowledgeMessage(messageId);
        }

        private async Task InvokeHeliosToAcknowledgeMessage(Guid messageId)
        {
            var confirmMessageReveivedUri = this.m_HeliosConfigurationReader.GetConfigurationValue("AcknowledgeCcsukMessageReceived");

            try
            {
                Logger.Debug(x => x.Message("About to Put acknowledged message on URI: [{0}]", confirmMessageReveivedUri));

                // Doubled braces in the interpolated string produce literal braces, so for a Guid
                // g the body is { "MessageLogIdentifier": "g" } with g in its default hyphenated
                // form.
                var payload = $@"{{ ""MessageLogIdentifier"": ""{ messageId }"" }}";

                Logger.Debug(x => x.Message("Sending message payload: [{0}]", payload));

                using (var response = await m_Client.PutAsync(confirmMessageReveivedUri, payload))
                {
                    // The body is read before the status check so it can be logged on success and
                    // on failure; a null Content becomes an empty string.
                    var responseContent = response.Content != null ? await response.Content.ReadAsStringAsync() : string.Empty;

                    if (!response.IsSuccessStatusCode)
                    {
                        // A 404 is logged without the URI or body, while any other failure status
                        // logs both; neither case throws.
                        if(response.StatusCode == HttpStatusCode.NotFound)
                        {
                            Logger.Error(x => x.Message("Response status was 404: Not Found."));
                        }
                        else
                        {
                            Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                                confirmMessageReveivedUri, (int)response.StatusCode, responseContent));
                        }
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("Response status for acknowledged : {0}{1}Response content: {2}", 
                            (int)response.StatusCode, Environment.NewLine, responseContent));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to invoke {0}", confirmMessageReveivedUri).Exception(e));
                // Exceptions from the PUT or from reading the body propagate to HandleMessage's
                // caller after logging.
                throw;
            }
        }

        private async Task<string> GetUnreadMessage(Guid messageId, string messageAction)
        {
            Logger.Debug(x => x.Message("Retrieving serialised response content for Helios MessageId:[{0}]", messageId));
            var getUnreadMessageUri = this.m_HeliosConfigurationReader.GetConfigurationValue(messageAction);

            try
            {
                // The template's {0} placeholder receives the id; a null template makes
                // string.Format throw, and the catch below logs and rethrows that exception.
                var formattedUri = string.Format(getUnreadMessageUri, messageId);

                Logger.Debug(x => x.Message("About to Get CCSUK Message By Id on URI: [{0}]", formattedUri));
                using (var response = await m_Client.GetAsync(formattedUri))
                {
                    var responseContent = response.Content != null ? await response.Content.ReadAsStringAsync() : string.Empty;

                    if (!response.IsSuccessStatusCode)
                    {
                        if(response.StatusCode == HttpStatusCode.NotFound)
                        {
                            Logger.Error(x => x.Message("Response status was 404: Not Found. No message returned."));
                            // HandleMessage treats this null as nothing to process.
                            return null;
                        }

                        Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                            getUnreadMessageUri, (int)response.StatusCode, responseContent));
                        return null;
                    }

                    Logger.Debug(x => x.Message("Response status: {0}{1}Response content: {2}", 
                        (int)response.StatusCode, Environment.NewLine, responseContent));
                    // The raw, unparsed body is returned and becomes the payload's MessageContent.
                    return responseContent;
                }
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
            //We will be needing an AuthHttpClient because we are fetching messages from Helios and that's authenticated
            var heliosClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            // The client returned here is stored in m_Client and used for both the GET and the PUT
            // for the lifetime of this handler.
            return heliosClientFactory.GetHttpClient();
        }
    }
}
