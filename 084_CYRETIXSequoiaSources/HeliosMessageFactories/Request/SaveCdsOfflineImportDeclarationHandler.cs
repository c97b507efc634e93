/*
 * Sends an incoming payload to an HTTP endpoint as a save-offline-import-declaration request,
 * marks the payload as a request success or error, and returns it on a callback queue.
 * HandleMessage builds the request through the builder factory, ProcessHttpRequestMessage sends it
 * and sets CommunicationType, and PostResponseBackToMessageProcessingEngine sends the payload
 * back. If no callback queue is given, the gateway status becomes Faulted and
 * HeliosGatewayStatusChanged is raised, but only when the status actually changes.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SaveCdsOfflineImportDeclarationHandler : IHeliosRequestHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;

        /// <summary>
        /// Starts at the enum's default value and is changed only through SetHeliosGatewayStatus.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;

        public SaveCdsOfflineImportDeclarationHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves the
            // client factory from that container.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload ends handling silently, so nothing is posted back to the callback
            // queue.
            if (messagePayload == null) return;

            // This is a two-step build: the first call picks a builder by command with no gateway,
            // and the second turns the payload into an HttpRequestMessage.
            var requestMessage = m_HttpRequestMessageBuilderFactory
                .GetHttpRequestMessage(gateway: null, messageCommand: MessageActionEnum.SaveCdsOfflineImportDeclaration)
                .GetHttpRequestMessage(messagePayload: messagePayload);

            // When no request can be built, the payload is not sent and not returned on the queue.
            if (requestMessage == null) return;

            // ProcessHttpRequestMessage catches every exception, so once a request exists the
            // payload is always posted back with CommunicationType set.
            await ProcessHttpRequestMessage(requestMessage: requestMessage, messagePayload: messagePayload);

            // The payload's own MessageAction is passed in, so it is written back unchanged before
            // sending.
            PostResponseBackToMessageProcessingEngine(heliosMessagePayload: messagePayload, callbackQueue: callbackQueue, messageAction: messagePayload.MessageAction);
        }

        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        private async Task ProcessHttpRequestMessage(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message($"Invoking Http client and posting to URI: [{requestMessage.RequestUri}]"));
                var response = await m_Client.SendAsync(requestMessage);

                // A non-2xx reply such as 500 reads and logs the body and marks the payload
                // RequestError.
                if (!response.IsSuccessStatusCode)
                {
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    var responseObjectString = await response.Content.ReadAsStringAsync();

                    Logger.Error(x => x.Message($"Status Code: [{(int)response.StatusCode}] Response Content: {responseObjectString}"));
                }
                else
                {
                    var messageDebug = new StringBuilder();
                    messageDebug.AppendLine($"Response status: {(int)response.StatusCode}");
                    messageDebug.AppendLine();

                    Logger.Debug(messageDebug.ToString());
                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }
            }
            catch (Exception e)
            {
                // A failure while sending or reading the body is logged and turned into
                // RequestError rather than rethrown.
                Logger.Error(x => x.Message("error saving declaration").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
            }
        }

        private void PostResponseBackToMessageProcessingEngine(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // Without a queue the result has nowhere to go, so the gateway is reported as Faulted
            // instead.
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            heliosMessagePayload.MessageAction = messageAction;
            callbackQueue.Send(heliosMessagePayload);
        }

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Repeated Faulted calls raise the event only once, on the first transition.
            if (m_HeliosGatewayStatus == status) return;

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            HeliosGatewayStatusChanged?.Invoke(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }
    }
}
