/*
 * Records progress reports for CT guarantee reports and serves finished report files.
 * UpdateCtGuaranteeReportProgress accepts only rising completion percentages. At 100% it stamps
 * HeliosNotifiedComplete, persists the record through the data provider, and then calls
 * NotifyUsers. NotifyUsers sends one toast notification per linked user through the user service.
 * GetCtGuaranteeReport opens the stored file only when the record has a location and the file
 * exists on disk.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        /// <summary>
        /// Every path returns the same empty response, so the caller cannot tell a missing report,
        /// an ignored update and an applied update apart.
        /// </summary>
        public UpdateCtGuaranteeReportProgressResponse UpdateCtGuaranteeReportProgress(UpdateCtGuaranteeReportProgressRequest request)
        {
            Logger.Debug(x => x.Message("Invoking Data provider to Get Report {0}", request.ReportId));
            var report = m_DataProvider.GetCtGuaranteeReport(request.ReportId);
            if (Equals(null, report))
            {
                Logger.Error(x => x.Message(string.Format("Report: {0} not found", request.ReportId)));
                return new UpdateCtGuaranteeReportProgressResponse();
            }
            // Only increases are applied. With 40% stored, a request for 40 or 30 is ignored and a
            // request for 55 proceeds. This also stops a repeated 100 from notifying users twice.
            if (request.CompletionPercentage <= report.CompletionPercentage)
            {
                Logger.Debug(x => x.Message(string.Format("Report {0} is already at {1}% complete. ", report.CtcCtGuaranteeReportId, report.CompletionPercentage)
                                             + string.Format("New request is for {0}% complete. - Not updating", request.CompletionPercentage)));
                return new UpdateCtGuaranteeReportProgressResponse();
            }
            if (request.CompletionPercentage == 100)
            {
                Logger.Debug(x => x.Message(string.Format("Report {0} is now complete.", report.CtcCtGuaranteeReportId)));
                // The completion stamp uses local time. NotifyUsers checks it to choose the
                // finalising message.
                report.HeliosNotifiedComplete = DateTime.Now;
            }
            report.CompletionPercentage = request.CompletionPercentage;
            report.LastUpdatedAt = DateTime.Now;
            Logger.Debug(x => x.Message("Invoking Data provider to update Report {0}", report.CtcCtGuaranteeReportId));
            // The record is saved before any notification is sent, so users are only told about
            // state that has already been persisted.
            m_DataProvider.UpsertCtcCtGuaranteeReport(report);
            // Intermediate percentages are stored silently. Because HeliosNotifiedComplete was
            // just set above, NotifyUsers called from here always takes its "being finalised"
            // branch.
            if (request.CompletionPercentage == 100)
            {
                NotifyUsers(report);
            }
            return new UpdateCtGuaranteeReportProgressResponse();
        }

        public Stream GetCtGuaranteeReport(GetCtGuaranteeReportRequest request)
        {
            Logger.Debug(x => x.Message("Received ctGuaranteeReportId to get CT Guarantee report with ID: [{0}]", request.ReportId));
            var reportDetailsData = m_DataProvider.GetCtGuaranteeReport(request.ReportId);

            // A null report and an empty ReportLocation both count as not ready and produce the
            // same exception.
            if (!IsCtGuaranteeReportReadyToAccess(reportDetailsData))
            {
                Logger.Error(x => x.Message("CT Guarantee Report location is not specified for Report with ID: [{0}]", request.ReportId));
                throw new InvalidOperationException("CT Guarantee report is not in the accessible state");
            }
            Logger.Debug(x => x.Message("Received request get CT Guarantee report with ID: [{0}]", request.ReportId));
            var fileWrapper = m_FileSystemFactory.GetFileWrapper(reportDetailsData.ReportLocation);
            // A recorded location whose file is gone raises a separate error, distinguishing
            // missing data from a report that is not ready yet.
            if (!fileWrapper.Exists)
            {
                Logger.Error(x => x.Message("CT Guarantee Report with ID: [{0}] is missing from the location: [{1}]",
                        request.ReportId, reportDetailsData.ReportLocation));
                throw new InvalidOperationException("CT Guarantee report is missing from disk location specified.");
            }

            return fileWrapper.OpenRead();
        }

        private static bool IsCtGuaranteeReportReadyToAccess(ICtcCtGuaranteeReportData reportDetailsData)
        {
            // The null check comes first, so ReportLocation is never read on a null record.
            return reportDetailsData != null && !string.IsNullOrEmpty(reportDetailsData.ReportLocation);
        }

        private void NotifyUsers(ICtcCtGuaranteeReportData report)
        {
            Logger.Debug(x => x.Message(string.Format("Recieved request to notify all users listening to report: {0}", report.CtcCtGuaranteeReportId)));
            var processUri = report.HeliosNotifiedComplete.HasValue ? string.Empty : string.Format("toast://Ctc/CtGuaranteeReport/Cancel?ReportId={0}", report.CtcCtGuaranteeReportId);
            // The timestamp uses the dd/MM/yyyy HH:mm pattern. The percentage only appears in the
            // in-progress text; for example, 40% gives "... - Report is 40% complete. To cancel
            // click here."
            var message = string.Format(report.HeliosNotifiedComplete.HasValue
                                            ? "{0:dd/MM/yyyy HH:mm} - Report is being finalised. You will be notified when the report is ready for download."
                                            : "{0:dd/MM/yyyy HH:mm} - Report is {1}% complete. To cancel click here.", DateTime.Now, report.CompletionPercentage);
            Logger.Debug(x => x.Message(string.Format("Invoking data provider to get all users listening to report: {0}", report.CtcCtGuaranteeReportId)));
            // Users are notified one by one, each with a single-recipient list, so an exception
            // from one call stops the remaining users from being notified.
            foreach (var user in m_DataProvider.GetCtGuaranteeReportUsers(report.CtcCtGuaranteeReportId))
            {
                Logger.Debug(x => x.Message("Invoking toast notification with ReportId[{0}] ConversationId[{1}] User[{2}]",
                                         user.CtcCtGuaranteeReportId, user.ConversationId, user.UserId));
                var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
                toastNotification.ConversationId = user.ConversationId;
                toastNotification.Message = message;
                toastNotification.ProcessUri = processUri;
                // Marked not dismissable, so the toast stays until it is replaced or removed by
                // other means.
                toastNotification.NotDismissable = true;
                toastNotification.Title = "CT Guarantee Report";
                // The recipient identifier is built from the link's UserId, while ConversationId
                // ties the toast to that user's conversation.
                var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(user.UserId);

                UserServiceClient.ProcessNotification(toastNotification, new List<IEntityIdentifier> {entityIdentifier});
            }
        }
    }
}
