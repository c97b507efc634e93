/*
 * Handles an arrival message in two HTTP steps. It first builds a Save request for the gateway's
 * arrival message type and sends it. Only if that save succeeds does it build and send a Send
 * request. Each step records its outcome on the payload's CommunicationType, and the payload is
 * then posted back on the callback queue as an acknowledgement. One HTTP client, resolved from the
 * Unity container in the constructor, serves both steps. If no callback queue is given, the
 * handler marks itself Faulted and raises HeliosGatewayStatusChanged instead of posting.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendNctsArrivalHeliosRequestHandler : SendNctslHeliosRequestHandlerBase, IHeliosRequestHandler
    {
        /// <summary>
        /// Static, so one logger is shared by every instance; it is created for the
        /// HeliosGatewayController type rather than this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Starts at the enum's default value and changes only through SetHeliosGatewayStatus.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        public SendNctsArrivalHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // Needs m_UnityContainer to be assigned first, because GetHttpClient resolves the
            // client factory from it.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped silently, and no acknowledgement is posted.
            if (messagePayload == null)
            {
                return;
            }

            // The message type is the payload's "Gateway" metadata value with "ARRIVAL" appended;
            // for example, a value "ABC" gives "ABCARRIVAL". The same key picks the builder for
            // both the Save and the Send request.
            var messageType = messagePayload.GetMetaDataValue("Gateway") + "ARRIVAL";
            var saveRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(messageType, MessageActionEnum.Save)
                .GetHttpRequestMessage(messagePayload);

            // If the builder yields no request, the handler returns without saving or
            // acknowledging.
            if (saveRequestMessage == null)
            {
                return;
            }

            // Save the message
            var result = await SaveArrival(saveRequestMessage, messagePayload);
            // SaveArrival has already set CommunicationType to RequestError, so the
            // acknowledgement reports the failure, and the Send step is skipped.
            if (!result)
            {
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
                return;
            }

            // Send the message
            var sendRequestMessage = m_HttpRequestMessageBuilderFactory
                .GetHttpRequestMessage(messageType, MessageActionEnum.Send)
                .GetHttpRequestMessage(messagePayload);

            await SendArrival(sendRequestMessage, callbackQueue, messagePayload);
        }

        private async Task SendArrival(HttpRequestMessage sendRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("About to SendDeclaration on URI: [{0}]", sendRequestMessage.RequestUri));

                var response = await m_Client.SendAsync(sendRequestMessage);

                Logger.Debug(x => x.Message("Message was sent"));

                var responseObjectString = await response.Content.ReadAsStringAsync();

                // A non-success status stores the response body as failure details through the
                // base class helper. An acknowledgement is still posted below.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString));
                    SetCommunicationFailureDetailsOnMessagePayload(messagePayload, responseObjectString);
                }
                else
                {
                    var messageResult = new StringBuilder();
                    messageResult.AppendLine($"Response status: {(int) response.StatusCode}");
                    messageResult.AppendLine();

                    // On success, the body is read as a HeliosMessageRequestResponse.
                    // HeliosMessageId is set only when MessageIdentifier is non-empty. A value
                    // that is not a GUID makes Guid.Parse throw, and the catch then marks the
                    // payload RequestError.
                    var responseMessage = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);

                    if (responseMessage != null && !string.IsNullOrEmpty(responseMessage.MessageIdentifier))
                    {
                        messagePayload.HeliosMessageId = Guid.Parse(responseMessage.MessageIdentifier);

                        messageResult.AppendLine(responseMessage.Message);
                        messageResult.AppendLine($"Status Code: [{responseMessage.StatusCode}]");
                    }

                    Logger.Debug(messageResult.ToString());
                    messagePayload.CommunicationType = Common.Domain.Enum.MessageCommunicationType.RequestSuccess;
                }

                // Reached on both the success branch and the failure branch, so the caller gets an
                // acknowledgement whatever the HTTP status. Exceptions are acknowledged from the
                // catch instead.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error sending declaration").Exception(e));
                messagePayload.CommunicationType = Common.Domain.Enum.MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        /// <summary>
        /// Returns true only for a success status code. The response body is read only on failure,
        /// and only so it can be logged.
        /// </summary>
        private async Task<bool> SaveArrival(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("About to Save NCTS Declaration on URI: [{0}]", requestMessage.RequestUri));

                var response = await m_Client.SendAsync(requestMessage);

                if (!response.IsSuccessStatusCode)
                {
                    var responseObjectString = await response.Content.ReadAsStringAsync();

                    Logger.Error(x => x.Message("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString));
                    messagePayload.CommunicationType = Common.Domain.Enum.MessageCommunicationType.RequestError;
                    return false;
                }

                var messageResult = new StringBuilder();
                messageResult.AppendLine($"Response status: {(int)response.StatusCode}");
                messageResult.AppendLine();

                Logger.Debug(messageResult.ToString());
                messagePayload.CommunicationType = Common.Domain.Enum.MessageCommunicationType.RequestSuccess;
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error saving NCTS declaration").Exception(e));
                messagePayload.CommunicationType = Common.Domain.Enum.MessageCommunicationType.RequestError;
                return false;
            }
        }

        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        /// <summary>
        /// Callers in this class pass the payload's own MessageAction, so the assignment below
        /// keeps its current value.
        /// </summary>
        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            if (callbackQueue == null)
            {
                // Without a queue the payload cannot be returned, so the gateway is flagged
                // Faulted instead.
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }
            heliosMessagePayload.MessageAction = messageAction;
            Logger.Debug(x => x.Message("About to pass request response back to callback queue"));
            callbackQueue.Send(heliosMessagePayload);
        }

        /// <summary>
        /// Raises HeliosGatewayStatusChanged only on an actual change, so repeated Faulted calls
        /// fire the event once.
        /// </summary>
        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            if (m_HeliosGatewayStatus == status)
            {
                return;
            }

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            HeliosGatewayStatusChanged?.Invoke(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            // Resolves IAuthHttpClientFactory from the container on each call; the constructor
            // calls this once.
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }
    }
}
