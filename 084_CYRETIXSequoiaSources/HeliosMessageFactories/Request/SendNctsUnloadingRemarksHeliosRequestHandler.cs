/*
 * Forwards NCTS unloading remarks from a queued payload to a remote HTTP service in two calls,
 * save and then send, and reports the outcome back through a callback queue. HandleMessage builds
 * each request from the factory keyed by the payload's gateway, awaits the save, and sends only if
 * the save succeeded. Both steps record RequestSuccess or RequestError on the payload's
 * CommunicationType, and the send step's value is the one the acknowledgement carries when both
 * run. One HTTP client, resolved from the Unity container at construction, serves both calls, and
 * a gateway status field raises an event only when the status actually changes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System.Text;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendNctsUnloadingRemarksHeliosRequestHandler : SendNctslHeliosRequestHandlerBase, IHeliosRequestHandler
    {
        /// <summary>
        /// Raised by SetHeliosGatewayStatus with this handler and the new status, only when the
        /// status differs from the stored one.
        /// </summary>
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;
        /// <summary>
        /// Static, so every handler instance shares this logger, which is typed to
        /// HeliosGatewayController rather than to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Starts at the enum's default value until SetHeliosGatewayStatus first assigns it.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;

        public SendNctsUnloadingRemarksHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // Must come after m_UnityContainer is assigned, because GetHttpClient resolves the
            // client factory from it.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped with no acknowledgement posted.
            if (messagePayload == null)
                return;
            // The gateway metadata picks the builder: for a gateway value "X" both lookups use the
            // key "XUNLOADINGREMARKS", differing only in the Save or Send action.
            var gateway = messagePayload.GetMetaDataValue("Gateway");
            var saveRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage($"{gateway}UNLOADINGREMARKS", MessageActionEnum.Save).GetHttpRequestMessage(messagePayload);
            // If no save request can be built, the message ends here without an acknowledgement.
            if (saveRequestMessage == null)
                return;
            var saveResult = await SaveUnloadingRemarks(saveRequestMessage, messagePayload);
            if (!saveResult)
            {
                // A failed save is acknowledged with the RequestError already set, and the send
                // step is skipped.
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
                return;
            }
            var sendRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage($"{gateway}UNLOADINGREMARKS", MessageActionEnum.Send).GetHttpRequestMessage(messagePayload);
            // SendUnloadingRemarks posts the acknowledgement itself on every path it takes.
            await SendUnloadingRemarks(sendRequestMessage, callbackQueue, messagePayload);
        }

        private async Task SendUnloadingRemarks(HttpRequestMessage sendRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("About to SendUnloadingRemarks on URI: [{0}]", sendRequestMessage.RequestUri)));
                var response = await m_Client.SendAsync(sendRequestMessage);
                Logger.Debug(x => x.Message("Message was sent"));
                // The body is read before the status check so both the error log and the success
                // parsing can use it.
                var responseObjectString = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message(string.Format("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString)));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    SetCommunicationFailureDetailsOnMessagePayload(messagePayload, responseObjectString);
                }
                else
                {
                    var stringBuilder = new StringBuilder();
                    stringBuilder.AppendLine($"Response status: {(int)response.StatusCode}");
                    stringBuilder.AppendLine();
                    var responseObject = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);
                    // A response without an identifier still counts as success; HeliosMessageId is
                    // then left unchanged.
                    if (responseObject != null && !string.IsNullOrEmpty(responseObject.MessageIdentifier))
                    {
                        // A non-GUID identifier makes Guid.Parse throw, which lands in the catch
                        // below and turns the result into RequestError.
                        messagePayload.HeliosMessageId = Guid.Parse(responseObject.MessageIdentifier);
                        stringBuilder.AppendLine(responseObject.Message);
                        stringBuilder.AppendLine($"Status Code: [{responseObject.StatusCode}]");
                    }
                    Logger.Debug(stringBuilder.ToString());
                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error sending unloading remarks").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
            }
        }

        /// <summary>
        /// Returns true only for a success status code; any failure or exception returns false with
        /// RequestError set, which HandleMessage uses to skip the send.
        /// </summary>
        private async Task<bool> SaveUnloadingRemarks(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message(string.Format("About to Save NCTS Unloading Remarks on URI: [{0}]", requestMessage.RequestUri)));
                var response = await m_Client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    // The body is read only on failure, for logging and the failure details.
                    var responseObjectString = await response.Content.ReadAsStringAsync();
                    Logger.Error(x => x.Message(string.Format("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString)));
                    SetCommunicationFailureDetailsOnMessagePayload(messagePayload, responseObjectString);
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    return false;
                }
                var stringBuilder = new StringBuilder();
                stringBuilder.AppendLine($"Response status: {(int)response.StatusCode}");
                stringBuilder.AppendLine();
                Logger.Debug(stringBuilder.ToString());
                // This success value is overwritten by the send step's result when the send runs.
                messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error saving NCTS unloading remarks").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                return false;
            }
        }

        /// <summary>
        /// Without a callback queue the result cannot be delivered, so the gateway is marked
        /// Faulted instead.
        /// </summary>
        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }
            // HandleMessage passes the payload's own MessageAction here, so this reassigns the
            // same value.
            heliosMessagePayload.MessageAction = messageAction;
            Logger.Debug(x => x.Message("About to pass request response back to callback queue"));
            callbackQueue.Send(heliosMessagePayload);
        }

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Repeated calls with the same status, such as several Faulted reports in a row,
            // change nothing and raise no event.
            if (m_HeliosGatewayStatus == status)
                return;
            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
            // The null check skips raising the event when nothing has subscribed.
            if (HeliosGatewayStatusChanged != null)
                HeliosGatewayStatusChanged(this, status);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            // Called once from the constructor, so the same client instance serves every save and
            // send made by this handler.
            var httpClient = m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
            return httpClient;
        }
    }
}
