/*
 * Deletes an offline import declaration for a queued Helios payload. It builds an HTTP request
 * through the builder factory, sends it with an authenticated client resolved from the Unity
 * container, and records success or error on the payload. The payload is then posted to the
 * callback queue. A missing callback queue instead sets the gateway status to Faulted and raises
 * the status-changed event. One HTTP client is created in the constructor and reused for every
 * message this instance handles.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class DeleteOfflineImportDeclarationRequestHandler : HttpRequestHandlerBase, IHeliosRequestHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Starts at the enum's default value and changes only through SetHeliosGatewayStatus, so
        /// listeners hear only real transitions.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        public DeleteOfflineImportDeclarationRequestHandler(IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory,
            IUnityContainer unityContainer)
        {
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            m_UnityContainer = unityContainer;
            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves the
            // client factory from that container.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped silently, so nothing is posted back to the callback queue.
            if (messagePayload == null)
            {
                return;
            }
            Logger.Debug(x => x.Message("Invoking Http Request Message Builder Factory to get Request message builder with Action Name: [{0}]",MessageActionEnum.DeleteOfflineImportDeclaration));
            // No gateway is passed, so the builder is chosen by the message action alone.
            var requestMessageBuilder = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gateway: null, messageCommand: MessageActionEnum.DeleteOfflineImportDeclaration);
            Logger.Debug(x => x.Message("Invoking Http Request Message Builder to Get Http Request Message"));
            var request = requestMessageBuilder.GetHttpRequestMessage(messagePayload);

            // If no request can be built, the payload is not posted back, so the callback queue
            // receives nothing for it.
            if (request == null)
            {
                Logger.Warn(x => x.Message("Unable to create HttpRequestMessage when processing {0}",MessageActionEnum.DeleteOfflineImportDeclaration));
                return;
            }
            // CommunicationType is set on the payload before it is posted back. Exceptions raised
            // while sending are caught inside, so the post-back still runs.
            await ProcessHttpRequestMessage(request, messagePayload);
            PostResponseBackToMessageProcessingEngine(heliosMessagePayload: messagePayload, callbackQueue: callbackQueue, messageAction: messagePayload.MessageAction);
        }

        private void PostResponseBackToMessageProcessingEngine(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            if (callbackQueue == null) {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }
            heliosMessagePayload.MessageAction = messageAction;
            callbackQueue.Send(heliosMessagePayload);
        }
        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Repeated calls with the same status return here. For example, a second Faulted does
            // not raise the event again.
            if (m_HeliosGatewayStatus == status) {
                return;
            }
            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            // The null-conditional call lets the status change without any subscriber attached.
            HeliosGatewayStatusChanged?.Invoke(this, status);
        }

        private async Task ProcessHttpRequestMessage(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message($"Invoking Http client and posting to URI: [{requestMessage.RequestUri}]"));
                var response = await m_Client.SendAsync(requestMessage);
                // On a non-success code, the body is read only for the log. For example, a 404 is
                // logged as "Status Code: [404]" and the payload is marked RequestError.
                if (!response.IsSuccessStatusCode)
                {
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    var responseObjectString = await response.Content.ReadAsStringAsync();
                    Logger.Error(x => x.Message($"Status Code: [{(int) response.StatusCode}] Response Content: {responseObjectString}"));
                }
                else
                {
                    var result = new StringBuilder();
                    result.AppendLine($"Response status: {(int) response.StatusCode}");
                    result.AppendLine();
                    Logger.Debug(result.ToString());
                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error saving declaration").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
            }
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            // Requires IAuthHttpClientFactory to be registered in the container, or construction
            // of this handler fails.
            var httpClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return httpClientFactory.GetHttpClient();
        }
    }
}
