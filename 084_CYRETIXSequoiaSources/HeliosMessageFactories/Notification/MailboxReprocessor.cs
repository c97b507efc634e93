/*
 * Asks a remote service to reprocess unacknowledged mailbox notifications by sending an HTTP PUT
 * to a URI read from Helios configuration. The HTTP client comes from an authenticating factory
 * resolved through the Unity container at construction, so that factory must be registered first.
 * The request method logs the response status, and exceptions raised while requesting are logged
 * rather than rethrown.
 */
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class MailboxReprocessor : IMailboxReprocessor
    {
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// The value stored under this key is itself the target URI.
        /// </summary>
        private const string ConfigurationKey = "ReprocessUnacknowledgedMailboxNotifications";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public MailboxReprocessor(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            // The client is obtained once here and reused for every request.
            m_Client = unityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }

        public async Task RequestReprocessOfUnacknowledgedMailboxNotifications()
        {
            try
            {
                Logger.Debug(x => x.Message("Getting configuration value with key {0}", ConfigurationKey));
                var uri = m_HeliosConfigurationReader.GetConfigurationValue(ConfigurationKey);

                Logger.Info(x => x.Message("About to Put acknowledged notification on URI: [{0}]", uri));
                var response = await m_Client.PutAsync(uri);

                // A failure status is logged as an error but not thrown, so the returned task
                // completes normally either way.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}.", uri,
                        ((int)response.StatusCode)));
                }
                else
                {
                    Logger.Debug(x => x.Message("Response status for acknowledged report notification :{0}",
                        (int)response.StatusCode));
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(
                    x => x.Message(
                        "An unexpected exception occurred when requesting reprocess of unacknowledged mailbox notifications")
                        .Exception(e));
            }
        }
    }
}
