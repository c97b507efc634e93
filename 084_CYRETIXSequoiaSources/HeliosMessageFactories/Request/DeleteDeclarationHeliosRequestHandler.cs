/*
 * Sends a cancel request for a declaration over HTTP and reports the outcome back on a callback
 * queue. HandleMessage reads the "Gateway" metadata value, asks the builder factory for a
 * cancel-action builder and passes the built request to DeleteDeclaration. DeleteDeclaration sends
 * the request, marks the payload as RequestSuccess or RequestError and posts it back as an
 * acknowledgement. The HTTP client is resolved once, in the constructor, through the Unity
 * container. A missing callback queue sets the gateway status to Faulted, and
 * HeliosGatewayStatusChanged fires only when that status actually changes.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class DeleteDeclarationHeliosRequestHandler : IHeliosRequestHandler
    {
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;
        private readonly IUnityContainer m_UnityContainer;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Last status reported; it starts at the enum's default value and is compared in
        /// SetHeliosGatewayStatus so that repeated calls raise no event.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;

        public DeleteDeclarationHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves the
            // client factory through it.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped without posting any acknowledgement.
            if (messagePayload == null)
                return;

            var gateWay = messagePayload.GetMetaDataValue("Gateway");
            var httpRequestMessageBuilder = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gateWay, MessageActionEnum.Cancel);
            var cancelRequestMessage = httpRequestMessageBuilder.GetHttpRequestMessage(messagePayload);
            // With no request built, nothing is sent and no acknowledgement reaches the callback
            // queue.
            if (cancelRequestMessage == null)
                return;

            await DeleteDeclaration(cancelRequestMessage, callbackQueue, messagePayload);
        }

        private async Task DeleteDeclaration(HttpRequestMessage cancelRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("About to DeleteDeclaration on URI: [{0}]", cancelRequestMessage.RequestUri)));
                
                var response = await m_Client.SendAsync(cancelRequestMessage);

                var responseLog = new StringBuilder();
                responseLog.AppendLine(string.Format("Response status: {0}", (int)response.StatusCode));
                responseLog.AppendLine();

                // The body is read before the status check so that on failure its text can be
                // stored under ReasonForMessageNotSent.
                var responseObjectString = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString)));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    messagePayload.AddMetaDataValue("ReasonForMessageNotSent", responseObjectString);
                }
                else
                {
                    var responseModel = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);
                    // HeliosMessageId is set only when a non-empty identifier comes back; a value
                    // that is not a GUID makes Guid.Parse throw, and the catch below then marks
                    // the payload RequestError.
                    if (responseModel != null && responseModel.MessageIdentifier != null && !string.IsNullOrEmpty(responseModel.MessageIdentifier))
                    {
                        messagePayload.HeliosMessageId = Guid.Parse(responseModel.MessageIdentifier);
                        responseLog.AppendLine(responseModel.Message);
                    }

                    Logger.Debug(responseLog.ToString());
                    // A successful status counts as success even when no identifier was returned.
                    messagePayload.CommunicationType =  MessageCommunicationType.RequestSuccess;
                }

                // The payload's own MessageAction is passed in, so the acknowledgement keeps the
                // action it arrived with.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                // Any exception from sending, reading or parsing still leads to an
                // acknowledgement, marked RequestError.
                Logger.Error(x => x.Message("error deleting declaration").Exception(e));

                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        private void PostAcknowledgementMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // Without a queue the acknowledgement cannot be delivered, so the gateway is flagged
            // Faulted instead.
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            messagePayload.MessageAction = messageAction;
            callbackQueue.Send(messagePayload);
        }

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // If the status is already Faulted, a second failure changes nothing and raises no
            // event.
            if (m_HeliosGatewayStatus == status)
                return;

            m_HeliosGatewayStatus = status;

            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status ));

            HeliosGatewayStatusChanged?.Invoke(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            var factory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return factory.GetHttpClient();
        }
    }
}
