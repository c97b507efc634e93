/*
 * Sends one kind of queued message payload as an authenticated HTTP request and logs the result.
 * The constructor stores the container and builder factory, then obtains the HTTP client once, so
 * every message handled by an instance shares that client. HandleMessage gets a builder keyed by
 * the action value, builds the request from the payload and, if a request is produced, passes it
 * to ProcessHttpRequestMessage to send it and log the response.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class AssociateMovementReferenceNumbersToFsdHandler : HttpRequestHandlerBase, IHeliosRequestHandler
    {
        #region Private members

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        private HeliosGatewayStatus m_HeliosGatewayStatus;

        #endregion

        #region Constructor
        
        public AssociateMovementReferenceNumbersToFsdHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;

            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;

            // GetHttpClient reads m_UnityContainer, so the assignment above must run first or this
            // call fails with a null reference.
            m_Client = GetHttpClient();
        }
        
        #endregion

        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            Logger.Debug(x => x.Message("Invoking Http Request Message Builder Factory to get Request message builder with Action Name: [{0}]", MessageActionEnum.AssociateMovementReferenceNumbersToFsd));
            
            // The builder is chosen by the action value alone; the first argument is passed as
            // null.
            var requestMessageBuilder = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(null, MessageActionEnum.AssociateMovementReferenceNumbersToFsd);

            Logger.Debug(x => x.Message("Invoking Http Request Message Builder to Get Http Request Message"));
            
            var requestMessage = requestMessageBuilder.GetHttpRequestMessage(messagePayload);
            
            // When no request can be built, the method logs a warning and returns without
            // throwing, so the caller gets a completed task and nothing is sent.
            if (requestMessage == null)
            {
                Logger.Warn(x => x.Message("Unable to create HttpRequestMessage when processing {0}", MessageActionEnum.AssociateMovementReferenceNumbersToFsd));
                return;
            }
            
            await ProcessHttpRequestMessage(requestMessage);
        }

        private async Task ProcessHttpRequestMessage(HttpRequestMessage requestMessage)
        {
            try
            {
                Logger.Debug(x => x.Message($"Invoking Http client and posting to URI: [{requestMessage.RequestUri}]"));

                var response = await m_Client.SendAsync(requestMessage);

                // A non-success status is logged with its body but not thrown, so the caller
                // cannot tell it apart from success; only exceptions reach the caller.
                if (!response.IsSuccessStatusCode)
                {
                    var responseObjectString = await response.Content.ReadAsStringAsync();

                    Logger.Error(x => x.Message($"Status Code: [{(int)response.StatusCode}] Response Content: {responseObjectString}"));
                }
                else
                {
                    var logMessage = new StringBuilder();
                    logMessage.AppendLine($"Response status: {(int)response.StatusCode}");
                    logMessage.AppendLine();

                    // On success only the numeric status is logged, for example "Response status:
                    // 200" followed by a blank line.
                    Logger.Debug(logMessage.ToString());
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error processing FSD associated movement reference numbers").Exception(e));
                // The exception is logged here and then rethrown with its original stack trace, so
                // the caller still decides how to handle the failure.
                throw;
            }
        }
        
        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            
            // The client comes from a factory resolved from the container, once per handler
            // instance.
            var loginHttpClient = m_UnityContainer.Resolve<IAuthHttpClientFactory>();

            return loginHttpClient.GetHttpClient();
        }
    }
}
