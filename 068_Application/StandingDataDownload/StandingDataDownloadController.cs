/*
 * Schedules periodic standing data checks on a threading timer and, on each tick or manual
 * request, queues a thread-pool job that compares the service's latest version with the locally
 * recorded one. When the offered version is newer, the package is downloaded and handed to a
 * container-resolved StandingDataUpdater for import. Only after that import returns is the new
 * version written to the local version file. Every queued job shares the volatile m_IsUpdating
 * flag, and a job that finds it set returns without doing anything.
 */
using System;
using System.Threading;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies;
using CYRETIX.Sequoia.LongRunningProcessHostingService.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
    public class StandingDataDownloadController : IStandingDataDownloadController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(StandingDataDownloadController));
        protected Timer PollingTimer { get; private set; }
        private readonly IUnityContainer m_UnityContainer;
        private readonly IStandingDataDownloadServiceProxy m_DownloadServiceProxy;
        private volatile bool m_IsUpdating;

        public StandingDataDownloadController(IUnityContainer unityContainer, IStandingDataDownloadServiceProxy downloadServiceProxy)
        {
            m_UnityContainer = unityContainer;
            m_DownloadServiceProxy = downloadServiceProxy;
            // Both due time and period start as infinite, so nothing runs until Start applies the
            // configured schedule.
            PollingTimer = new Timer(DoBeginDownloadAndInstall, null, Timeout.Infinite, Timeout.Infinite);
            
        }

        public void Start()
        {
            Logger.Info(x=>x.Message("Standing data download scheduler started"));

            //configured values
            TimeSpan dueTime = TimeSpan.FromMinutes(Settings.Default.StandingDataDownloadInitialCheckDelayMinutes);
            TimeSpan frequency = TimeSpan.FromMinutes(Settings.Default.StandingDataDownloadFrequencyMinutes);

            Logger.Info(x=>x.Message("Standing data download timer set to run in {0} and will run every {1} thereafter", dueTime, frequency));
            // The first tick comes after dueTime and then one every frequency; calling Start again
            // just reschedules the same timer.
            PollingTimer.Change(dueTime, frequency);
            
        }

        public void Stop()
        {
            Logger.Info("Stopping standing data download scheduler...");
            // This only stops further ticks; a job already queued on the thread pool keeps running
            // to completion.
            PollingTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void InitiateDownload()
        {
            Logger.Debug(x=>x.Message("Initiating a standing data download...."));

            // Goes through the same path as a timer tick, so a manual request is also skipped
            // while a job is in progress; the state object is never read.
            DoBeginDownloadAndInstall(new object());
        }

        private void DoBeginDownloadAndInstall(object state)
        {
            Logger.Debug(x=>x.Message("Kicking off standing data download check on new thread...."));

            // Queuing keeps both the timer callback and the manual caller from blocking on
            // download and database work.
            ThreadPool.QueueUserWorkItem(DownloadAndInstallStandingData, state);
        }

        private void DownloadAndInstallStandingData(object state)
        {
            if (m_IsUpdating) return;
            m_IsUpdating = true;

            try
            {
                var fileVersionAvailable = m_DownloadServiceProxy.GetLatestStandingDataVersionNumber(Settings.Default.StandingDataDownloadRetrieveTestVersions);

                Logger.Debug(x=>x.Message("Available Standing Data version is [{0}]", fileVersionAvailable));

                // With no version offered there is nothing to compare; the finally block still
                // clears the flag.
                if (string.IsNullOrEmpty(fileVersionAvailable))
                    return;

                StandingDataVersionMaintenance standingDataVersionMaintenance = new StandingDataVersionMaintenance();
                StandingDataVersion standingDataVersionAvailable = standingDataVersionMaintenance.BuildStandingDataVersion(fileVersionAvailable);

                // Proceeds only when the stored version is strictly older; an empty stored version
                // parses as MinValue with number -1, which sorts before a normally dated version,
                // so the first check fetches a package.
                if (!standingDataVersionMaintenance.GetLastVersion().IsLessThan(standingDataVersionAvailable))
                {
                    Logger.Debug(x => x.Message("Current StandingData version is up to date."));
                    return;
                }

                StandingDataUpdater standingDataUpdater = m_UnityContainer.Resolve<StandingDataUpdater>();
                using (var stream = m_DownloadServiceProxy.GetLatestStandingDataPackage(Settings.Default.StandingDataDownloadRetrieveTestVersions))
                {
                    standingDataUpdater.ProcessFile(stream);
                }

                // The version is recorded only after ProcessFile returns; if the download or
                // import throws, the catch logs it, the old version stays, and the next tick tries
                // again.
                standingDataVersionMaintenance.SetVersionNumber(fileVersionAvailable);
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed because this runs on a thread-pool thread, where an
                // unhandled exception would end the process.
                Logger.Error("An unexpected exception occured", ex);
            }
            finally
            {
                m_IsUpdating = false;
            }
        }
    }
}
