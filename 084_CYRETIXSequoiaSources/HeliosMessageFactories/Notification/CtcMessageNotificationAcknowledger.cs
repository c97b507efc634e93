/*
 * Acknowledges a received CTC notification by unwrapping its JSON payload twice and sending a PUT
 * to a configured endpoint. The constructor resolves an authenticated HTTP client from the Unity
 * container once, and every acknowledgement reuses that client. Non-success responses are logged
 * and end the call quietly, while exceptions inside the request are logged and rethrown.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class CtcMessageNotificationAcknowledger : IAcknowledgeNotification
    {
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        public string EventName
        {
            get { return "CtcMessageNotificationReceived"; }
        }

        public CtcMessageNotificationAcknowledger(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // GetHttpClient reads m_UnityContainer, so the container field must be assigned before
            // this call.
            m_Client = GetHttpClient();
        }
        private IHttpClient GetHttpClient()
        {
            Logger.Debug("Initialising Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }

        public async Task InvokeHeliosToAcknowledgeMessage(HeliosMessagePayload messagePayload)
        {
            // The payload is nested JSON: MessageContent holds a notification whose Message string
            // is itself the serialized result event. Bad or null input fails here, before the try,
            // so these errors are not logged by this method.
            var heliosNotification = JsonConvert.DeserializeObject<HeliosNotification>(messagePayload.MessageContent);
            var ctcResult = JsonConvert.DeserializeObject<CtcTransmissionResultEvent>(heliosNotification.Message);
            var confirmMessageReveivedUri = m_HeliosConfigurationReader.GetConfigurationValue("AcknowledgeCtcNotification");

            try
            {
                Logger.Info(x => x.Message("About to Put acknowledged message on URI: [{0}]", confirmMessageReveivedUri));
                // Hand-built JSON body. The Guid uses its default hyphenated 36-character form,
                // and is sent under the key MessageLogIdentifier rather than MessageIdentifier.
                string encodedPayload =
                    $"{{\"TraderReference\":\"{ctcResult.TraderReference}\",\"MessageLogIdentifier\":\"{ctcResult.MessageIdentifier}\"}}";

                Logger.Debug(x => x.Message("Invoking PUT on URI: [{0}] to acknowledge reciept of message with content: [{1}]", confirmMessageReveivedUri, encodedPayload));
                var response = await m_Client.PutAsync(confirmMessageReveivedUri, encodedPayload);

                var responseContent = string.Empty;

                // Reading the body is skipped when there is no content, leaving responseContent
                // empty for the logs below.
                if (response.Content != null)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    responseContent = await response.Content.ReadAsStringAsync();
                }

                if (!response.IsSuccessStatusCode)
                {
                    // A 404 is logged without the body and returns normally, so the caller cannot
                    // tell it from success.
                    if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found."));
                        return;
                    }

                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}",
                        confirmMessageReveivedUri, (int)response.StatusCode, responseContent));
                    // Any other failure status is logged with its numeric code and body, for
                    // example 500, and also returns without throwing.
                    return;
                }

                Logger.Debug(x => x.Message("Response status for acknowledged : {0}{1}Response content: {2}", (int)response.StatusCode, Environment.NewLine,
                    responseContent));

            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", confirmMessageReveivedUri).Exception(e));
                // The bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Target of the inner deserialization. MessageIdentifier must parse as a Guid, or
        /// deserialization throws.
        /// </summary>
        public class CtcTransmissionResultEvent
        {
            public string TraderReference { get; set; }
            public Guid MessageIdentifier { get; set; }
        }
    }
}
