/*
 * Sends a cancel request for an NCTS declaration over HTTP and reports the outcome back on a
 * callback queue. HandleMessage reads the "Gateway" metadata value, asks the builder factory for a
 * Cancel-action request built from the payload, and passes it to DeleteDeclaration.
 * DeleteDeclaration sends it with the authenticated client resolved once in the constructor. Once
 * a request has been sent, every outcome (success, non-success status or exception) sets the
 * payload's CommunicationType and posts it through PostAcknowledgementMessage. Without a queue,
 * the handler moves its status to Faulted and raises HeliosGatewayStatusChanged.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendNctsDeclarationCancellationHeliosRequestHandler : IHeliosRequestHandler
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Last reported status; it starts at the enum default and is changed only through
        /// SetHeliosGatewayStatus, which compares against it to suppress repeated events.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public SendNctsDeclarationCancellationHeliosRequestHandler(IUnityContainer unityContainer,IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // GetHttpClient reads m_UnityContainer, so the container must be assigned before this
            // call; the client is then shared by every message this handler processes.
            m_Client = GetHttpClient();
        }
       
        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped without any acknowledgement on the callback queue.
            if (messagePayload == null)
            {
                return;
            }
            
            var gatewayName = messagePayload.GetMetaDataValue("Gateway");
           
            //Creates new http request to support delete request
            var cancelRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gatewayName, MessageActionEnum.Cancel).GetHttpRequestMessage(messagePayload);
          
            // When the builder produces no request, nothing is sent and no acknowledgement is
            // posted.
            if (cancelRequestMessage == null)
            {
                return;
            }
            
            await DeleteDeclaration(cancelRequestMessage, callbackQueue, messagePayload);
        }

        private async Task DeleteDeclaration(HttpRequestMessage cancelRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("About to Delete NCTS CTC Declaration on URI: [{0}]", cancelRequestMessage.RequestUri)));
                var response = await m_Client.SendAsync(cancelRequestMessage);
                var responseObjectString = string.Empty;
                var responseStringBuilder = new StringBuilder();
                responseStringBuilder.AppendLine(string.Format("Response status: {0}", (int) response.StatusCode));
                responseStringBuilder.AppendLine();
                // The body is read before the status check so that a failed response's content can
                // be logged.
                responseObjectString = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Status Code: [{0}] Response Content: {1}", (int) response.StatusCode, responseObjectString)));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
                    return;
                }
                var deserializeObject = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);
                // HeliosMessageId is updated only when the response carries a non-empty
                // identifier. If that text is not a valid GUID, Guid.Parse throws, and the catch
                // block posts RequestError even though the HTTP call succeeded.
                if (deserializeObject != null && !string.IsNullOrEmpty(deserializeObject.MessageIdentifier))
                {
                    messagePayload.HeliosMessageId = Guid.Parse(deserializeObject.MessageIdentifier);
                    responseStringBuilder.AppendLine(deserializeObject.Message);
                }

                Logger.Debug(responseStringBuilder.ToString());
                messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                // This catches send, read and JSON failures alike, so each of them is acknowledged
                // as RequestError rather than propagating to HandleMessage's caller.
                Logger.Error(x => x.Message("error deleting declaration").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        private void PostAcknowledgementMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // With no queue the acknowledgement is lost; the payload's CommunicationType has
            // already been set but nothing is sent.
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }
            // The callers here pass the payload's own MessageAction, so the value is unchanged
            // before sending.
            messagePayload.MessageAction = messageAction;
            callbackQueue.Send(messagePayload);
        }

        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Equal values return early, so listeners are told only about real changes: the first
            // Faulted report raises the event and later ones do not.
            if (m_HeliosGatewayStatus == status)
            {
                return;
            }
            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            // The null check covers the case where no listener has subscribed.
            if (HeliosGatewayStatusChanged != null)
            {
                HeliosGatewayStatusChanged(this, status);
            }
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }
    }
}
