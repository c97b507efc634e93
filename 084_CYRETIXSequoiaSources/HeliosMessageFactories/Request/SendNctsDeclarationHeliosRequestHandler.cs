/*
 * Handles one Helios message payload by making two HTTP calls in order: a save request, then a
 * send request made only if the save succeeded. Both requests come from a builder factory keyed on
 * the payload's "Gateway" metadata value, and both go through one HTTP client resolved from the
 * container at construction. Each outcome is written onto the payload's CommunicationType, plus
 * HeliosMessageId when the send response carries an identifier. The payload is then posted back on
 * the callback queue. If that queue is null, the gateway status becomes Faulted and
 * HeliosGatewayStatusChanged is raised instead.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendNctsDeclarationHeliosRequestHandler : SendNctslHeliosRequestHandlerBase, IHeliosRequestHandler
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Starts at the enum's default value and changes only through SetHeliosGatewayStatus.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;

        public SendNctsDeclarationHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // GetHttpClient resolves through m_UnityContainer, so the container must be assigned
            // before this call.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped without posting anything to the callback queue.
            if (messagePayload == null) return;

            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var requestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gateway, MessageActionEnum.Save).GetHttpRequestMessage(messagePayload);


            // When no save request can be built, RequestError is reported on the queue without any
            // HTTP call.
            if (requestMessage == null)
            {
                Logger.Error(f => f.Message("Unable to build NCTS declaration save request"));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
                return;
            }

            // SaveDeclaration sets CommunicationType as a side effect. On success, its
            // RequestSuccess is later overwritten by the send step's own result.
            var result = await SaveDeclaration(requestMessage, messagePayload);
            if (result)
            {
                // Any exception raised while sending is caught inside SendDeclaration and reported
                // as RequestError, so this await does not throw for HTTP or parsing failures.
                var sendRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gateway, MessageActionEnum.Send).GetHttpRequestMessage(messagePayload);
                await SendDeclaration(sendRequestMessage, callbackQueue, messagePayload);
            }
            else
            {
                // The payload already carries RequestError from SaveDeclaration, so the failed
                // save is reported without a send attempt.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        private async Task SendDeclaration(HttpRequestMessage sendRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(f => f.Message("About to SendDeclaration on URI: [{0}]", sendRequestMessage.RequestUri));

                var response = await m_Client.SendAsync(sendRequestMessage);

                Logger.Debug(f => f.Message("Message was sent"));

                var messageText = new StringBuilder();
                // For example, a 202 response produces the first line "Response status: 202".
                messageText.AppendLine(string.Format("Response status: {0}", (int)response.StatusCode));
                messageText.AppendLine();

                // The body is read before the status check so it can be logged on failure or
                // deserialized on success.
                var responseObjectString = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(f => f.Message("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString));
                    // Unlike the other failure paths, CommunicationType is not assigned here; what
                    // the payload reports depends on the inherited helper given the response body.
                    SetCommunicationFailureDetailsOnMessagePayload(messagePayload, responseObjectString);
                }
                else
                {
                    var responseObject = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);
                    // The identifier is optional: without it, success is still reported but
                    // HeliosMessageId is left unchanged. Guid.Parse throws on a non-GUID string,
                    // which the catch below turns into RequestError.
                    if (responseObject != null && !string.IsNullOrEmpty(responseObject.MessageIdentifier))
                    {
                        messagePayload.HeliosMessageId = Guid.Parse(responseObject.MessageIdentifier);
                        messageText.AppendLine(responseObject.Message);
                        messageText.AppendLine(string.Format("Status Code: [{0}]", responseObject.StatusCode));
                    }
                    Logger.Debug(messageText.ToString());

                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }

                // Both successful and unsuccessful status codes reach the queue from this line.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                Logger.Error(f => f.Message("error sending declaration").Exception(e));
                // Exceptions from the HTTP call, JSON deserialization or Guid.Parse all end here,
                // and the payload is still posted.
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        private async Task<bool> SaveDeclaration(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(f => f.Message("About to Save NCTS Declaration on URI: [{0}]", requestMessage.RequestUri));

                var response = await m_Client.SendAsync(requestMessage);

                // On failure the body is read only so it can be logged; it is not parsed.
                if (!response.IsSuccessStatusCode)
                {
                    var responseObjectString = await response.Content.ReadAsStringAsync();
                    Logger.Error(f => f.Message("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    return false;
                }

                // A successful save logs only the numeric status and never reads the response
                // body.
                var messageText = new StringBuilder();
                messageText.AppendLine(string.Format("Response status: {0}", (int)response.StatusCode));
                messageText.AppendLine();
                Logger.Debug(messageText.ToString());

                messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(f => f.Message("error saving NCTS declaration").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                return false;
            }
        }

        /// <summary>
        /// Every caller in this class passes the payload's own MessageAction, so the assignment
        /// below keeps the same value.
        /// </summary>
        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // With no queue, the result cannot be delivered, so the gateway is marked Faulted
            // instead.
            if (callbackQueue == null)
            {
                Logger.Info(f => f.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }
            heliosMessagePayload.MessageAction = messageAction;
            Logger.Debug(f => f.Message("About to pass request response back to callback queue"));
            callbackQueue.Send(heliosMessagePayload);
        }
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // The equality guard means repeated faults raise the event only once. No code in this
            // class sets the status back from Faulted.
            if (m_HeliosGatewayStatus == status) return;
            m_HeliosGatewayStatus = status;
            Logger.Debug(f => f.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            if (HeliosGatewayStatusChanged != null) HeliosGatewayStatusChanged(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            // The factory is resolved once per handler instance, and the client it returns is
            // reused for every save and send request.
            var clientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            var client = clientFactory.GetHttpClient();
            return client;
        }

        /// <summary>
        /// The logger is obtained for HeliosGatewayController's type rather than this class's, and
        /// it is shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
    }
}
