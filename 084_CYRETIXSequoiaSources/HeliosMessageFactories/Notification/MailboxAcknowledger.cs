/*
 * Acknowledges a mailbox notification by sending an HTTP PUT to a URI built from a configured
 * format string and the notification id. The constructor resolves an authenticated HTTP client
 * from the Unity container once, and every acknowledgement reuses it. A non-success response is
 * only logged, while exceptions are logged and rethrown.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class MailboxAcknowledger : IMailboxAcknowledger
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;

        public MailboxAcknowledger(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // GetHttpClient reads m_UnityContainer, so this call must come after that field is
            // assigned.
            m_Client = GetHttpClient();
        }

        public async Task InvokeHeliosToAcknowledgeNotification(Guid notificationId)
        {
            var uri =
                m_HeliosConfigurationReader.GetConfigurationValue("AcknowledgeMailboxNotification");
            try
            {
                // The configured value is a format template, and {0} becomes the notification id
                // in its default Guid form.
                var rawUri = string.Format(uri, notificationId);
                Logger.Debug(x => x.Message("About to Put acknowledged notification on URI: [{0}]", rawUri));
                var response = await m_Client.PutAsync(rawUri);
                // A failed status does not throw, so the caller cannot tell it apart from success.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}.", rawUri,
                        (int)response.StatusCode));
                }
                else
                {
                    Logger.Debug(x => x.Message("Response status for acknowledged report notification :{0}",
                        (int)response.StatusCode));
                }
            }
            catch (Exception e)
            {
                // Logs the template rather than rawUri, because the exception may come from
                // string.Format before rawUri exists.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", uri).Exception(e));
                // Rethrowing with throw; keeps the original stack trace for the awaiting caller.
                throw;
            }
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            var httpClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            var httpClient = httpClientFactory.GetHttpClient();
            return httpClient;
        }
    }
}
