/*
 * Runs one scheduled report for its owner and works out when it should next run.
 * SetupScheduledReport stores the report and its user, then asks the date-time calculator for the
 * wait before the next run. ProcessReport loads the saved query and records a Started history row.
 * It then resolves a generator from the Unity container by report type to produce an output file,
 * optionally emails that file and/or sends the user a toast notification pointing at it, and
 * records Completed, or Failed if anything throws. SetupScheduledReport must come first, since
 * ProcessReport dereferences the stored report without a null check.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Model;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.Implementations
{
    public class ScheduledReportProcessor : IScheduledReportProcessor
    {
        private readonly IScheduledReportDateTimeCalculator m_ReportDateTimeCalculator;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IScheduledReportDataProvider m_DataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Assigned only by SetupScheduledReport with a non-null report, and read by every other
        /// method.
        /// </summary>
        private IScheduledReport m_ScheduledReport;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        public Guid UserId { get; set; }
        /// <summary>
        /// Absolute local time of the next run; null means the calculator returned no interval and
        /// no further run is due.
        /// </summary>
        public DateTime? NextInterval { get; set; }

        public ScheduledReportProcessor(IScheduledReportDateTimeCalculator reportDateTimeCalculator,
            IUnityContainer unityContainer,
            IScheduledReportDataProvider dataProvider,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ReportDateTimeCalculator = reportDateTimeCalculator;
            m_UnityContainer = unityContainer;
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void SetupScheduledReport(IScheduledReport scheduledReport)
        {
            // On null input, m_ScheduledReport, UserId and NextInterval keep whatever values they
            // already had.
            if(scheduledReport == null)
            {
                Logger.Error(x => x.Message("Request to process Scheduled Report is null"));
                return;
            }

            m_ScheduledReport = scheduledReport;
            UserId = scheduledReport.UserId;

            SetupNextReportInterval();
        }

        private void SetupNextReportInterval()
        {
            // TimeSpan.Zero is the signal for no next run. Otherwise, with a two-hour timespan
            // computed at 09:00, NextInterval becomes 11:00.
            var reportTimespan = m_ReportDateTimeCalculator.GetTimespanForNextReport(m_ScheduledReport);

            if (reportTimespan == TimeSpan.Zero)
            {
                Logger.Debug(x => x.Message("Next Interval not set. Will not continue with report"));
                NextInterval = null;
                return;
            }

            // Uses local time, not UTC, so the interval follows the server's clock settings.
            var intervalStart = DateTime.Now;
            NextInterval = intervalStart + reportTimespan;
        }

        public void ProcessReport()
        {
            // Created before the try so the catch can mark the same object Failed; ReportType and
            // UserId are set here so even an early failure records them.
            IScheduledReportHistoryData scheduledReportHistory = new ScheduledReportHistoryData()
            {
                ReportType = m_ScheduledReport.ScheduledReportType,
                UserId = m_ScheduledReport.UserId
            };

            try
            {
                Logger.Debug(x => x.Message("Invoking data provider to get sequoia query for search criteria user ID: [{0}]", m_ScheduledReport.SearchCriteriaUserIdentifier.Id));

                var searchCriteria = m_DataProvider.GetSequoiaQuery(m_ScheduledReport.SearchCriteriaUserIdentifier.Id);
                // A deleted search criteria ends the run without writing any history row, though
                // the finally block still recomputes the next interval.
                if(searchCriteria == null)
                {
                    Logger.Warn(x => x.Message("Query could not be located for [Query].[SearchCriteriaUser] with ID: [{0}]. This search criteria could have been deleted", m_ScheduledReport.SearchCriteriaUserIdentifier.Id));
                    return;
                }

                scheduledReportHistory.SearchCriteriaName = searchCriteria.Name;
                scheduledReportHistory.StartDateTime = DateTime.Now;
                scheduledReportHistory.ReportStatus = ReportStatusEnum.Started;
                
                Logger.Debug(x=>x.Message("Invoking data provider to upsert scheduled report history to started for search criteria user ID: [{0}]", m_ScheduledReport.SearchCriteriaUserIdentifier.Id));
                // The returned id is kept on the history object, so the later Completed or Failed
                // upsert carries it.
                var scheduleReportHistoryId = m_DataProvider.UpsertScheduledReportHistory(scheduledReportHistory);
                scheduledReportHistory.ScheduledReportHistoryId = scheduleReportHistoryId;

                // The report is generated once, and the same file is passed to both delivery
                // steps. The two flags are independent, so a report may be emailed, notified,
                // both, or neither.
                var reportOutputFile = GenerateScheduledReport(searchCriteria.SearchCriteria);

                if(m_ScheduledReport.SendAsEmail)
                {
                    SendEmailReport(reportOutputFile);
                }

                // This flag only triggers the toast; the file itself is written by the generator.
                if (m_ScheduledReport.OutputToFileSystem)
                {
                    SendToastNotification(reportOutputFile, searchCriteria.Name);
                }

                scheduledReportHistory.EndDateTime = DateTime.Now;
                scheduledReportHistory.ReportStatus = ReportStatusEnum.Completed;
                Logger.Debug(x => x.Message("Invoking data provider to upsert scheduled report history to completed for search criteria user ID: [{0}]", m_ScheduledReport.SearchCriteriaUserIdentifier.Id));
                m_DataProvider.UpsertScheduledReportHistory(scheduledReportHistory);
            }
            catch (Exception ex)
            {
                // If the failure happens before the Started upsert, for example in
                // GetSequoiaQuery, the Failed row has no search criteria name, start time or
                // history id.
                Logger.Error(x => x.Message("An unexpected exception occured when generating/sending Scheduled Report, timer will be restarted").Exception(ex));
                scheduledReportHistory.EndDateTime = DateTime.Now;
                scheduledReportHistory.ReportStatus = ReportStatusEnum.Failed;
                Logger.Debug(x => x.Message("Invoking data provider to upsert scheduled report history to failed for search criteria user ID: [{0}]", m_ScheduledReport.SearchCriteriaUserIdentifier.Id));
                m_DataProvider.UpsertScheduledReportHistory(scheduledReportHistory);
            }
            finally
            {
                // Runs after success, failure and the early return alike, so a failed run still
                // gets its next interval scheduled.
                SetupNextReportInterval();
            }
        }

        private void SendToastNotification(IFileWrapper reportOutputFile, string reportName)
        {
            Logger.Debug(x=>x.Message("Report configured for toast notifications. Preparing notifications"));

            var createdDate = DateTime.Now;
            var conversationId = GuidComb.NewComb();
            var reportType = GetFriendlyScheduledReportType(m_ScheduledReport.ScheduledReportType);

            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            // The same conversation id goes into both the entity and its ProcessUri, which links
            // the notification to its download request.
            toastNotification.ConversationId = conversationId;

            // FilePath is relative to the configured base path, so the receiver must prepend its
            // own base to locate the file.
            toastNotification.ProcessUri =
                $"toast://ScheduleReport/Download?FilePath={GetFilePathAfterBasePath(reportOutputFile)}&ConversationId={conversationId}&ReportName={reportName}&ReportType={reportType}&Filename={m_ScheduledReport.Filename}";

            // Timestamp is day/month/year with 24-hour time, taken from createdDate so it matches
            // the expiry calculation.
            toastNotification.Message
                = $"{createdDate:dd/MM/yyyy HH:mm} - {reportName} {reportType} report is complete. Please click here to download.";
            toastNotification.IconType = ToastIconType.DownArrow;
            toastNotification.ShouldPopup = true;
            // The notification expires 30 days after the report completed and cannot be dismissed
            // before then.
            toastNotification.ExpiryDate = createdDate.AddDays(30);
            toastNotification.NotDismissable = true;
            toastNotification.Title = "Download scheduled report";

            // Only the report's owner is targeted: the list holds a single identifier built from
            // the report's UserId.
            var entityIdentifiers = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(m_ScheduledReport.UserId);

            Logger.Debug(x=>x.Message("About to invoke user service to notify user with ID: [{0}] that report with report name: [{1}] is ready to download", m_ScheduledReport.UserId, reportName));
            m_ServiceClientFactory.GetServiceClient<IUserServiceClient>().ProcessNotification(toastNotification, new List<IEntityIdentifier>(){ entityIdentifiers});
        }

        /// <summary>
        /// Turns a report type URI into a label for the message and URI. Any unrecognised type
        /// yields an empty label rather than an error.
        /// </summary>
        private string GetFriendlyScheduledReportType(string reportTypeUri)
        {
            switch (reportTypeUri)
            {
                case "type://declarationReport":
                    return "Declaration";
                case "type://declarationSearch":
                    return "Search Criteria";
                default:
                    return string.Empty;
            }
        }

        private static string GetFilePathAfterBasePath(IFileWrapper reportOutputFile)
        {
            var basePath = Settings.Default.ScheduledReportBaseFilePath;
            return reportOutputFile.FullName.Replace(basePath, "");
        }

        private IFileWrapper GenerateScheduledReport(ISequoiaQuery sequoiaQuery)
        {
            // The generator is a named registration keyed by the report type URI. An unregistered
            // type makes Unity throw ResolutionFailedException, which ProcessReport records as
            // Failed.
            var generator = m_UnityContainer.Resolve<IScheduledReportGenerator>(m_ScheduledReport.ScheduledReportType);
            Logger.Debug(x=>x.Message("Calling Report Generator to generate report with ID:[{0}], for user ID:[{1}]", m_ScheduledReport.Id, m_ScheduledReport.UserId));
            return generator.GenerateReport(m_ScheduledReport, sequoiaQuery);
        }

        private void SendEmailReport(IFileWrapper reportOutputDetails)
        {
            // Email delivery always resolves the same fixed named registration, whatever the
            // report type.
            var sender = m_UnityContainer.Resolve<IScheduledReportSender>("scheduledReportSender://email");
            Logger.Debug(x => x.Message("Calling Report Sender to email report with ID:[{0}], for user ID:[{1}]", m_ScheduledReport.Id, m_ScheduledReport.UserId));
            sender.SendReport(reportOutputDetails, m_ScheduledReport);
        }
    }
}
