/*
 * Runs a repeating background job that asks the declaration service client to interrogate
 * uncleared import declarations. Start reads an on/off flag and an interval in minutes from
 * settings. If the job is enabled with a positive interval, Start arms a timer that first fires
 * after one minute. Each tick stops the timer, calls the client and logs any exception. It then
 * arms a fresh timer for the configured interval, so runs never overlap. Stop discards whatever
 * timer is current.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.LongRunningProcessHostingService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.InterrogateUnclearedImportDeclarations
{
    public class InterrogateUnclearedImportDeclarationsController : IInterrogateUnclearedImportDeclarationsController
    {
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set while a tick is running, so a callback that arrives during a run returns at once;
        /// volatile so a write in one callback is seen by the next.
        /// </summary>
        private volatile bool m_IsInterrogating;
        private readonly ITimerFactory m_TimerFactory;
        private int m_Interval;

        protected IWrappedTimer PollingTimer { get; private set; }

        /// <summary>
        /// Fetched from the factory on first use and then reused for every later tick.
        /// </summary>
        protected IDeclarationServiceClient DeclarationServiceClient => m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());

        public InterrogateUnclearedImportDeclarationsController(IServiceClientFactory serviceClientFactory, ITimerFactory timerFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_TimerFactory = timerFactory;
        }

        public void Start()
        {
            Logger.Info(m => m.Message("Interrogate Uncleared Import Declarations scheduler started"));
            m_Interval = Settings.Default.AutoClearImportConsignmentsIntervalInMinutes;
            
            // Either the setting being off or an interval of zero or less disables the job, and no
            // timer is ever armed.
            if (!Settings.Default.AutoClearImportConsignments || m_Interval <= 0)
            {
                return;
            }
            
            StartTimer(TimeSpan.FromMinutes(1));
        }

        private void StartTimer(TimeSpan timeSpan)
        {
            StopTimer();
            Logger.Info(m => m.Message("Interrogate Uncleared Import Declarations timer set to run in {0} and will run every {1} thereafter", timeSpan, m_Interval));
            PollingTimer = m_TimerFactory.GetTimer();
            // Passes -1 ms as the period; Elapsed arms a fresh timer after every run, so the gap
            // is measured from the end of one run to the start of the next.
            PollingTimer.Start(Elapsed, null, timeSpan, TimeSpan.FromMilliseconds(-1));            
        }

        private void StopTimer()
        {
            Logger.Debug(m => m.Message("Stopping timer"));
            PollingTimer?.Stop();
            PollingTimer = null;
        }

        public void Stop()
        {
            Logger.Info("Stopping Interrogate Uncleared Import Declarations scheduler...");
            StopTimer();
        }

        private void Elapsed(object state)
        {
            if (m_IsInterrogating)
            {
                return;
            }

            m_IsInterrogating = true;
            // Stopped before the call so no further tick fires while a long interrogation is still
            // in progress.
            StopTimer();

            try
            {
                Logger.Info(m => m.Message("About to invoke Declaration service client to interrogate uncleared import declarations"));
                DeclarationServiceClient.InterrogateUnclearedImportDeclarations();
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected exception occured", ex);
            }
            finally
            {
                m_IsInterrogating = false;
                // Re-arms even after a failed call; for example, with an interval of 15 the next
                // run starts 15 minutes after this one ends.
                StartTimer(TimeSpan.FromMinutes(m_Interval));
            }
        }
    }
}
