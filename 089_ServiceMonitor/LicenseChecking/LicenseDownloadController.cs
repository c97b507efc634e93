/*
 * Asks the licence update service client to update the licence, on a schedule. The timer is
 * created stopped. Start sets it to fire after five seconds and then every
 * LicenseUpdatePollingInterval minutes from settings. Stop stops it without disposing it, so Start
 * can arm it again. Each tick moves the work to a pool thread, where m_IsUpdating skips the call
 * while an earlier update is still running and errors are logged, not thrown. The service client
 * is created on first use and then reused.
 */
using System;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceUpdateService;
using CYRETIX.Sequoia.ServiceMonitor.Properties;

namespace CYRETIX.Sequoia.ServiceMonitor.LicenseChecking
{
    public class LicenseDownloadController : ILicenseDownloadController
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly Timer m_PollingTimer;
        private ILicenceUpdateServiceClient m_LicenseUpdateServiceClient;
        /// <summary>
        /// Built on first use, so the factory is only called once a tick actually runs.
        /// </summary>
        private ILicenceUpdateServiceClient LicenceUpdateServiceClient
        {
            get
            {
                if (m_LicenseUpdateServiceClient == null)
                {
                    m_LicenseUpdateServiceClient =
                        m_ServiceClientFactory.GetServiceClient<ILicenceUpdateServiceClient>();
                }
                return m_LicenseUpdateServiceClient;
            }
        }
        /// <summary>
        /// True while UpdateLicence runs; read and written only by InvokeLicenseUpdateService.
        /// </summary>
        private bool m_IsUpdating;

        public LicenseDownloadController(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_PollingTimer = new Timer(DoInvokeLicenseUpdateService, null, Timeout.Infinite, Timeout.Infinite);
        }

        public void Start()
        {
            Logger.Info(x => x.Message("License update scheduler started"));
            var dueTime = TimeSpan.FromSeconds(5);
            // The setting is in minutes: a value of 60 gives a one-hour frequency.
            var frequency = TimeSpan.FromMinutes(Settings.Default.LicenseUpdatePollingInterval);
            Logger.Info(x=>x.Message("License update timer set to run in {0} and will run every {1} thereafter",dueTime,frequency));
            m_PollingTimer.Change(dueTime, frequency);
        }
        public void Stop()
        {
            Logger.Info("Stopping license update scheduler...");
            // Infinite due time and period stop further callbacks; a call already queued on the
            // thread pool still runs.
            m_PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void DoInvokeLicenseUpdateService(object state)
        {
            Logger.Debug(x => x.Message("Kicking off license update service check on new thread...."));
            // Queuing lets the timer callback return at once instead of waiting for UpdateLicence.
            ThreadPool.QueueUserWorkItem(InvokeLicenseUpdateService,state);
        }
        private void InvokeLicenseUpdateService(object state)
        {
            if (m_IsUpdating)
            {
                return;
            }
            
            m_IsUpdating = true;
            try
            {
                LicenceUpdateServiceClient.UpdateLicence();
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to invoke the License update service client to Update Licence").Exception(ex));
            }
            finally
            {
                // Cleared in finally so a failed update doesn't make later ticks skip.
                m_IsUpdating = false;
            }
        }
    }
}
