/*
 * Sends a Helios message payload as an HTTP POST and then hands the payload back through a
 * callback queue. HandleMessage picks a request builder for the GenericPost action and the
 * payload's own action, awaits the send, and then posts the payload back. The send step records
 * the status code and response body as metadata and marks the payload RequestSuccess or
 * RequestError. On success it also tries to copy a message identifier from the JSON response. If
 * the callback queue is null, the handler's gateway status moves to Faulted and
 * HeliosGatewayStatusChanged is raised.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class GenericPostRequestHandler : IHeliosRequestHandler
    {
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Static, so one logger is shared by every instance, and it is keyed to
        /// HeliosGatewayController rather than to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;
        private readonly IHttpClient m_Client;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        /// <summary>
        /// Starts at the enum's default value and is changed only through SetHeliosGatewayStatus.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;

        public GenericPostRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;

            // Must run after m_UnityContainer is assigned, because GetHttpClient resolves the
            // client factory through it; the client is then reused for every message.
            m_Client = GetHttpClient();
        }

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            var requestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(MessageActionEnum.GenericPost, messagePayload.MessageAction)
                                                                                    .GetHttpRequestMessage(messagePayload);
            await ProcessHttpRequestMessage(requestMessage, messagePayload);
            // ProcessHttpRequestMessage catches its own exceptions, so a payload whose send failed
            // is still posted back, marked RequestError. An exception thrown while building the
            // request at the line above is not caught here, so the payload is not posted back in
            // that case.
            PostResponseBackToMessageProcessingEngine(messagePayload, callbackQueue);
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            var authHttpClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return authHttpClientFactory.GetHttpClient();
        }

        private async Task ProcessHttpRequestMessage(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Http client and posting to URI: [{0}]", requestMessage.RequestUri));
                var response = await m_Client.SendAsync(requestMessage);

                var responseObjectString = await response.Content.ReadAsStringAsync();

                // Recorded before the success check, so error responses carry these values too.
                // ToString gives the enum name, such as "NotFound", while the error log below
                // writes the number, 404.
                messagePayload.AddMetaDataValue("HttpStatusCode", response.StatusCode.ToString());
                messagePayload.AddMetaDataValue("HttpResponseContent", responseObjectString);

                if (!response.IsSuccessStatusCode)
                {
                    messagePayload.CommunicationType = CYRETIX.Sequoia.Common.Domain.Enum.MessageCommunicationType.RequestError;
                    Logger.Error(x => x.Message("Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString));
                    return;
                }

                // Add Helios message identifier, if exists, to payload
                AddHeliosMessageIdentifierToHeliosMessagePayloadIfExists(messagePayload, responseObjectString);

                var sb = new StringBuilder();
                sb.AppendLine($"Response status: {(int)response.StatusCode}");
                sb.AppendLine();
                Logger.Debug(sb.ToString());

                messagePayload.CommunicationType = CYRETIX.Sequoia.Common.Domain.Enum.MessageCommunicationType.RequestSuccess;
            }
            catch (Exception e)
            {
                // If SendAsync or reading the body throws, the metadata above is never added, and
                // only the RequestError mark remains.
                Logger.Error(x => x.Message("error saving declaration").Exception(e));
                messagePayload.CommunicationType = CYRETIX.Sequoia.Common.Domain.Enum.MessageCommunicationType.RequestError;
            }
        }

        private static void AddHeliosMessageIdentifierToHeliosMessagePayloadIfExists(HeliosMessagePayload messagePayload, string responseObjectString)
        {
            try
            {
                var heliosMessageRequestResponse = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);

                // A null deserialisation result or an empty identifier leaves HeliosMessageId
                // unchanged.
                if (!string.IsNullOrEmpty(heliosMessageRequestResponse?.MessageIdentifier))
                {
                    Logger.Debug(x => x.Message("Adding message identifier to Helios message payload"));
                    // Guid.Parse throws on text that is not a GUID. The catch below logs this only
                    // at debug level, and the payload stays RequestSuccess.
                    messagePayload.HeliosMessageId = Guid.Parse(heliosMessageRequestResponse.MessageIdentifier);
                }
            }
            catch (Exception e)
            {
                Logger.Debug(x => x.Message("Could not deserialise response message to obtain Helios message identifier").Exception(e));
            }
        }

        private void PostResponseBackToMessageProcessingEngine(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            // Runs only when a queue was supplied, so a null queue means the result is logged and
            // dropped.
            callbackQueue.Send(heliosMessagePayload);
        }

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Returning early on an unchanged status means repeated Faulted calls raise the event
            // only once, on the first transition.
            if (m_HeliosGatewayStatus == status)
            {
                return;
            }
            m_HeliosGatewayStatus = status;

            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));

            // The null-conditional call makes having no subscribers harmless.
            HeliosGatewayStatusChanged?.Invoke(this, status);
        }
    }
}
