/*
 * Keeps an in-memory list of scheduled report processors and runs those whose next interval has
 * passed. SetupScheduledReports marks interrupted history records as failed, loads report data for
 * every known report type, builds a processor for each report whose user is still active, and then
 * starts the timer. Each timer pass stops the timer, runs due processors, may queue a daily
 * background file cleanup, and starts a fresh timer. ResetScheduledReports rebuilds one user's
 * processors. The shared list is guarded by a single lock, and report generation itself runs
 * outside that lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class ScheduledReportScheduler : IScheduledReportScheduler
    {
        /// <summary>
        /// SetupReports adds only processors that have a NextInterval. Every read and write of this
        /// list in this class happens under m_ScheduledReportsLockObject.
        /// </summary>
        public IList<IScheduledReportProcessor> ScheduledReportProcessors { get; set; } = new List<IScheduledReportProcessor>();

        private readonly IScheduledReportDataProvider m_ScheduledReportDataProvider;

        private readonly IUnityContainer m_UnityContainer;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ITimerFactory m_TimerFactory;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;

        /// <summary>
        /// Shared by SetupScheduledReports, ResetScheduledReports and the timer callback so that
        /// the list is never changed while another of them is reading it.
        /// </summary>
        private readonly object m_ScheduledReportsLockObject = new object();

        /// <summary>
        /// Fetched once in the constructor, so GetScheduledReports always iterates this fixed
        /// snapshot of report types.
        /// </summary>
        private readonly IList<string>  m_ReportTypes;

        private readonly IUserServiceClient  m_UserServiceClient;

        private IWrappedTimer m_Timer;

        /// <summary>
        /// MinValue means no cleanup has been queued yet, so the first timer pass always triggers
        /// one.
        /// </summary>
        private DateTime m_LastCleanupTime = DateTime.MinValue;

        private readonly IFileSystemFactory m_FileSystemFactory;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ScheduledReportScheduler(IScheduledReportDataProvider scheduledReportDataProvider,
            IUnityContainer unityContainer,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IFileSystemFactory fileSystemFactory,
            ITimerFactory timerFactory,
            IThreadPoolWrapper threadPoolWrapper)
        {
            m_ScheduledReportDataProvider = scheduledReportDataProvider;
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_TimerFactory = timerFactory;
            m_ThreadPoolWrapper = threadPoolWrapper;
            m_FileSystemFactory = fileSystemFactory;
            // This data call runs during construction, so if it throws, the scheduler is never
            // created.
            m_ReportTypes = m_ScheduledReportDataProvider.GetAllReportTypes();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        public void SetupScheduledReports()
        {
            // During start-up let's get any scheduled report history records that are not yet complete.  This would include scheduled reports where the
            // service was restarted in the middle of processing the scheduled report.  We'll set then to failed state.
            SetHistoryDataForReportsThatFailedToComplete();

            Logger.Debug(x => x.Message("Received a request to setup schedule reports"));
         
            // Get all the scheduled report data from the database
            lock (m_ScheduledReportsLockObject)
            {
                // Get all the scheduled reports
                Logger.Debug(x => x.Message("Retrieving all scheduled reports"));
                var scheduledReports = GetScheduledReports();

                // Setup all the reports
                SetupReports(scheduledReports);
            }

            // Reset the timer
            StartTimer();
        }

        private void StartTimer()
        {
            // Stopping and clearing the old timer first means a repeated call replaces the timer
            // instead of leaving the previous one running alongside the new one.
            StopTimer();

            // Create a new timer 
            m_Timer = m_TimerFactory.GetTimer();
            Logger.Debug(x => x.Message("Starting a new timer"));
            // The first pass starts one minute after the timer starts. The callback stops this
            // timer on entry and starts a new one when it finishes, so each pass is scheduled
            // relative to the end of the previous one.
            m_Timer.Start(DoProcessScheduledReports, null, TimeSpan.FromMinutes(1), TimeSpan.Zero);
        }

        private void DoProcessScheduledReports(object state)
        {
            StopTimer();

            IList<IScheduledReportProcessor> expiredScheduledReportProcessors = new List<IScheduledReportProcessor>();

            lock (m_ScheduledReportsLockObject)
            {
                // Let's find the expired report intervals
                Logger.Debug(x => x.Message("Obtaining expired reports from list of scheduled report processors"));
                // ToList takes a snapshot because removing items from the list while enumerating
                // it would throw. A processor with no NextInterval has nothing further to run, so
                // it is dropped for good.
                foreach (var scheduledReportProcessor in ScheduledReportProcessors.Where(x => !x.NextInterval.HasValue).ToList())
                {
                    Logger.Debug(x => x.Message("Removing scheduled report processor due to no NextInterval being set"));
                    ScheduledReportProcessors.Remove(scheduledReportProcessor);
                }

                // Captured once so every processor is compared against the same instant.
                var now = DateTime.Now;
                foreach (var scheduledReportProcessor in ScheduledReportProcessors)
                {
                   // The comparison is strict, so a processor due at exactly 10:00:00 checked at
                   // 10:00:00 waits for the next pass.
                   if (scheduledReportProcessor.NextInterval < now)
                   {
                        // Due processors are only collected here and run after the lock is
                        // released, so a reset or setup is not blocked while reports generate. A
                        // processor collected here still runs in this pass even if a reset removes
                        // it meanwhile.
                        expiredScheduledReportProcessors.Add(scheduledReportProcessor);
                   }
                }

            }

            // Process all the expired reports
            foreach (var scheduledReportProcessor in expiredScheduledReportProcessors)
            {
                // Exceptions are caught per processor, so one failing report neither stops the
                // others nor prevents the timer from restarting below.
                try
                {
                    Logger.Debug(x => x.Message("Invoking scheduled report processor"));
                    scheduledReportProcessor.ProcessReport();
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when attempting to generate a scheduled report for UserID: [{0}]", scheduledReportProcessor.UserId).Exception(e));
                }
            }

            if (ShouldRunCleanup())
            {
                var basePath = Properties.Settings.Default.ScheduledReportBaseFilePath;
                const int daysThreshold = 30;
                StartCleanupInBackground(basePath, daysThreshold);
                // The time is recorded when the cleanup is queued, not when it finishes, so a slow
                // or failing cleanup is not retried the same day.
                m_LastCleanupTime = DateTime.Now;
            }
            // Start our timer up again
            StartTimer();
        }

        private void StartCleanupInBackground(string rootPath, int daysThreshold)
        {
            // Runs on the thread pool so that deleting files does not delay the timer restart.
            // Each queued item creates its own FileCleanupUtility.
            m_ThreadPoolWrapper.QueueUserWorkItem(x =>
            {
                IFileCleanupUtility fileCleanupUtility = new FileCleanupUtility(m_FileSystemFactory);
                fileCleanupUtility.DeleteOldFiles(rootPath, daysThreshold);
            });
        }

        private bool ShouldRunCleanup()
        {
            if (m_LastCleanupTime == DateTime.MinValue)
                return true;
            // Compares calendar dates only. For example, a cleanup at 23:59 on one day allows
            // another at 00:00 the next day, but not one at 08:00 on the same day.
            return (DateTime.Now.Date > m_LastCleanupTime.Date);
        }

        private void StopTimer()
        {
            Logger.Debug(x => x.Message("Stopping the timer"));
         
            // With no timer present, the method only logs, so it can be called before any timer
            // exists.
            if (m_Timer != null)
            {
                m_Timer.Stop();
                m_Timer = null;
            }
        }

        private void SetHistoryDataForReportsThatFailedToComplete()
        {
            Logger.Debug(x => x.Message("Retrieving the history for scheduled reports that have been started but not completed"));
            // Records still in the Started state at start-up cannot finish, because the processors
            // that owned them are gone.
            var startedButNotCompletedReports = m_ScheduledReportDataProvider.GetScheduledReportHistoryByState((int)ReportStatusEnum.Started);

            Logger.Debug(x => x.Message("Setting scheduled reports that have been started but not completed to failed"));
            foreach (var reportHistory in startedButNotCompletedReports)
            {
                Logger.Error(x => x.Message("The scheduled report with history ID [{0}] failed because it was not completed before this service last restarted",reportHistory.ScheduledReportHistoryId));
                reportHistory.ReportStatus = ReportStatusEnum.Failed;
                // Each record is written separately, so a failure partway through leaves the
                // earlier records already marked Failed.
                m_ScheduledReportDataProvider.UpsertScheduledReportHistory(reportHistory);
            }
        }

        private void SetupReports(List<IScheduledReportData> scheduledReports)
        {
            // Users are fetched once per call and reused for every report in the batch.
            var activeUsers = m_UserServiceClient.GetAllUsers();
            foreach (var scheduledReportData in scheduledReports)
            {
                // If no users are returned, All is true for every report, so every report is
                // skipped.
                if (activeUsers.All(x => x.Id != scheduledReportData.UserId))
                {
                    Logger.Debug(x => x.Message("Report with ID: [{0}] is for a deactivated user. Will no longer generate this report", scheduledReportData.ScheduledReportId));
                    continue;
                }

                // Resolve our scheduled report
                Logger.Debug(x => x.Message("Resolving scheduled report processor for scheduled report ID:[{0}]", scheduledReportData.ScheduledReportId));
                // A new processor is resolved for each report. Processors with no NextInterval
                // after setup are discarded rather than added to the list.
                var scheduledReportProcessor = m_UnityContainer.Resolve<IScheduledReportProcessor>();

                // Setup our scheduled report
                Logger.Debug(x => x.Message("Setting up scheduled report processor for scheduled report ID:[{0}]", scheduledReportData.ScheduledReportId));
                var scheduledReport = scheduledReportData.ToDomain(m_DomainEntitiesProvider, scheduledReportData.ScheduledReportType);
                scheduledReportProcessor.SetupScheduledReport(scheduledReport);

                // If the scheduled report processor has a next interval then let's add it to or list
                if (scheduledReportProcessor.NextInterval.HasValue)
                {
                    ScheduledReportProcessors.Add(scheduledReportProcessor);
                }
            }
        }

        /// <summary>
        /// SetupScheduledReports passes no id and ResetScheduledReports passes one. The value is
        /// handed unchanged to the provider for each report type, and results are concatenated in
        /// m_ReportTypes order.
        /// </summary>
        private List<IScheduledReportData> GetScheduledReports(Guid? userId = null)
        {
            var scheduledReports = new List<IScheduledReportData>();
            if (userId.HasValue)
            {
                Logger.Debug(x => x.Message("Retrieving scheduled reports data for user ID:[{0}]", userId.Value));
            }

            foreach (var reportType in m_ReportTypes)
            {
                var reports = m_ScheduledReportDataProvider.GetScheduledReports(reportType, userId);
                // A null or empty result for a type is skipped, so the returned list is never
                // null, though it may be empty.
                if (reports!=null 
                    && reports.Any())
                {
                    scheduledReports.AddRange(reports);
                }
            }

            return scheduledReports;
        }

        /// <summary>
        /// Removal and reload happen under one lock, so a timer pass never sees a user with only
        /// some of their processors rebuilt. The timer is left running.
        /// </summary>
        public void ResetScheduledReports(Guid userId)
        {
            // First find the scheduled users to reset
            Logger.Debug(x => x.Message("Received request to reset scheduled report(s) for ID:[{0}]", userId));
            lock (m_ScheduledReportsLockObject)
            {
                // Remove any scheduled report processors for specified user Id
                foreach (var scheduledReportProcessor in ScheduledReportProcessors.Where(x => x.UserId == userId).ToList())
                {
                    Logger.Debug(x => x.Message("Removing report processor to for User ID:[{0}] from scheduled report processors", scheduledReportProcessor.UserId));
                    ScheduledReportProcessors.Remove(scheduledReportProcessor);
                }

                // Get all the report data for the specified user Id
                var scheduledReports = GetScheduledReports(userId);

                // Setup all the reports for the specified user Id
                SetupReports(scheduledReports);
            }
        }
    }
}
