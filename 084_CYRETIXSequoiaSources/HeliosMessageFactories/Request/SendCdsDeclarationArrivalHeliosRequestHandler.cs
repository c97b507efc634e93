/*
 * Sends an "arrive CDS declaration" request to Helios for a queued message payload, records the
 * outcome on that payload, and then puts the payload on a callback queue. The HTTP request is
 * built by a builder picked by the payload's "Gateway" metadata and the ArriveCdsDeclaration
 * action. It is sent through an authenticated client that is resolved from the Unity container
 * once, in the constructor. On success the returned message identifier is stored on the payload.
 * On failure the response body is stored as the failure reason.
 */
using CYRETIX.Common.Logging;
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
using System.Text;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendCdsDeclarationArrivalHeliosRequestHandler : IHeliosRequestHandler
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        /// <summary>
        /// The logger is keyed to HeliosGatewayController rather than this handler, so its entries
        /// appear under that controller's category.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        public SendCdsDeclarationArrivalHeliosRequestHandler(IUnityContainer unityContainer,IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            // m_UnityContainer must already be assigned here, because GetHttpClient resolves the
            // client factory from it.
            m_Client = GetHttpClient();
        }
        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // A null payload is dropped without anything being sent to the callback queue.
            if (messagePayload == null)
            {
                return;
            }

            var gatewayName = messagePayload.GetMetaDataValue("Gateway");

            // Errors thrown while building the request are not caught in this method, so they
            // propagate and the payload is never queued.
            var requestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gatewayName,MessageActionEnum.ArriveCdsDeclaration).GetHttpRequestMessage(messagePayload);

            // This is awaited first so that the payload reaches the queue already carrying its
            // success or error status.
            await SendCdsDeclarationArrivalRequestMessageAndUpdateMessagePayload(requestMessage, messagePayload);

            callbackQueue.Send(messagePayload);
        }

        private async Task SendCdsDeclarationArrivalRequestMessageAndUpdateMessagePayload(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("About to transmit arrive CDS declaration message on URI: [{0}]", requestMessage.RequestUri));

                var response = await m_Client.SendAsync(requestMessage);
                var resultBuilder = new StringBuilder();
                // The status is written as a number, for example "Response status: 201".
                resultBuilder.AppendLine($"Response status: {(int)response.StatusCode}");
                resultBuilder.AppendLine();

                // The body is read before the status check because both the error branch and the
                // success branch use it.
                var responseObjectString = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Helios returned Status Code: [{0}] Response Content: [{1}] when attempting to arrive a CDS Declaration", (int)response.StatusCode, responseObjectString));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    messagePayload.AddMetaDataValue("ReasonForMessageNotSent", responseObjectString);
                }
                else
                {
                    var responseObject = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);

                    // If the body has no identifier, HeliosMessageId stays unset but the call
                    // still counts as RequestSuccess.
                    if (responseObject != null&& !string.IsNullOrEmpty(responseObject.MessageIdentifier))
                    {
                        // Guid.Parse throws on a non-GUID identifier, and the catch below then
                        // marks an HTTP success as RequestError.
                        messagePayload.HeliosMessageId = Guid.Parse(responseObject.MessageIdentifier);
                        resultBuilder.AppendLine(responseObject.Message);
                        resultBuilder.AppendLine($"Status Code: [{responseObject.StatusCode}]");
                    }

                    Logger.Debug(x => x.Message("{0}", resultBuilder.ToString()));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                }
            }
            catch (Exception e)
            {
                // Network, read, JSON and parse failures all end here, and unlike the status-code
                // branch no ReasonForMessageNotSent is recorded.
                Logger.Error(x => x.Message("An error occured attempting to arrive CDS declaration").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
            }
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initializing Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }
    }
}
