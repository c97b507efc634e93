/*
 * Sends a declaration payload over HTTP and reports the result by posting the same payload object
 * to a callback queue. HandleMessage reads the "Gateway" metadata value and asks the builder
 * factory for that gateway's send request. It then hands the request to SendDeclaration, which
 * marks the payload RequestSuccess or RequestError, records the returned message identifier or the
 * failure body, and calls PostAcknowledgementMessage. The HTTP client is resolved once, in the
 * constructor, from the Unity container. When there is no callback queue, the gateway status moves
 * to Faulted and HeliosGatewayStatusChanged is raised.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using WebSocketSharp;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendCdsDeclarationHeliosRequestHandler : IHeliosRequestHandler
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;

        public SendCdsDeclarationHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // This runs after m_UnityContainer is assigned because GetHttpClient resolves the
            // client factory from it.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload returns without any acknowledgement, so nothing reaches the callback
            // queue.
            if (null == messagePayload)
                return;

            // message payload is a Cds declaration we need to send it

            var gateway = messagePayload.GetMetaDataValue("Gateway");

            // The builder is chosen by the gateway string together with MessageActionEnum.Send,
            // and then builds the request from the whole payload.
            var httpRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gateway, MessageActionEnum.Send).GetHttpRequestMessage(messagePayload);

            await SendDeclaration(httpRequestMessage, callbackQueue, messagePayload);
        }

        private async Task SendDeclaration(HttpRequestMessage sendRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("About to SendDeclaration on URI: [{0}]", sendRequestMessage.RequestUri)));
                var response = await m_Client.SendAsync(sendRequestMessage);

                var sb = new StringBuilder();
                sb.AppendLine(string.Format("Response status: {0}", (int)response.StatusCode));
                sb.AppendLine();

                // The body is read before the status check so that a failed call can log it and
                // store it on the payload.
                var responseObjectString = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString)));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    // The raw response body is kept as the reason that travels back with the
                    // acknowledgement.
                    messagePayload.AddMetaDataValue("ReasonForMessageNotSent", responseObjectString);
                }
                else
                {
                    var deserializedResponse = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);

                    // Guid.Parse throws on a non-GUID identifier, and so does invalid JSON in the
                    // deserialize call above. Either exception lands in the catch block, so the
                    // payload is marked RequestError even though the HTTP call succeeded.
                    if (deserializedResponse != null && !string.IsNullOrEmpty(deserializedResponse.MessageIdentifier))
                    {
                        messagePayload.HeliosMessageId = Guid.Parse(deserializedResponse.MessageIdentifier);
                        sb.AppendLine(deserializedResponse.Message);
                        sb.AppendLine(string.Format("Status Code: [{0}]", deserializedResponse.StatusCode));
                    }

                    Logger.Debug(sb.ToString());

                    // Success is set even when the response carried no identifier, in which case
                    // HeliosMessageId keeps its prior value.
                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }

                // The payload's own MessageAction is passed back in, so the acknowledgement keeps
                // the action it arrived with.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                // Exceptions from sending, reading or parsing end here. The payload gets
                // RequestError but no ReasonForMessageNotSent value, and is still acknowledged.
                Logger.Error(x=>x.Message("error sending declaration").Exception(e));

                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // Without a queue, the acknowledgement is dropped and only the status change records
            // it.
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            heliosMessagePayload.MessageAction = messageAction;
            callbackQueue.Send(heliosMessagePayload);
        }

        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;
        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // The event fires only on an actual change, so repeated Faulted calls raise it once.
            if (m_HeliosGatewayStatus == status)
                return;

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            if (HeliosGatewayStatusChanged != null)
                HeliosGatewayStatusChanged(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            // IAuthHttpClientFactory must be registered in the container before this handler is
            // constructed, or resolution fails in the constructor.
            var httpClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return httpClientFactory.GetHttpClient();
        }
    }
}
