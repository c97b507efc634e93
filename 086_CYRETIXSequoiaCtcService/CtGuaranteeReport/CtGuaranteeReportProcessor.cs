using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CtcService.CtGuaranteeReport.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CtcService.CtGuaranteeReport
{
    /// <summary>
    /// This class is responsible for processing ctc ct guarantee reports
    /// </summary>
    public class CtGuaranteeReportProcessor : ICtGuaranteeReportProcessor
    {
        /// <summary>
        /// The global <see cref="ILoggingService"/> used for all logging using this class
       /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// The data provider
        /// </summary>
        private readonly ICtcDataProvider m_DataProvider;
        /// <summary>
        /// The report writer
        /// </summary>
        private readonly ICtGuaranteeReportWriter m_ReportWriter;
        /// <summary>
        /// The domain entity provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// The m_ user service client
        /// </summary>
        private IUserServiceClient m_UserServiceClient;
        /// <summary>
        /// Gets the user service.
        /// </summary>
        /// <value>
        /// The user service.
        /// </value>
        private IUserServiceClient UserService => m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());

        /// <summary>
        /// Initializes a new instance of the <see cref="CtGuaranteeReportProcessor"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="dataProvider">The data provider.</param>
        /// <param name="reportWriter">The report writer.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public CtGuaranteeReportProcessor(IServiceClientFactory serviceClientFactory, ICtcDataProvider dataProvider, ICtGuaranteeReportWriter reportWriter, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_ReportWriter = reportWriter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Processes the ct guarantee report.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        public void ProcessCtGuaranteeReport(ICtcCtGuaranteeReportData reportData)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking report writer to generate .csv file for ReportID: [{0}]", reportData.ReportId));
                var fileInfo = m_ReportWriter.GenerateCsv(reportData.ReportId);

                //Set the location so that we can open the report url and set the LastUpdateAt (other flags not required)
                reportData.LastUpdatedAt = DateTime.Now;
                reportData.ReportLocation = fileInfo.FullName;
                Logger.Debug(x => x.Message("Invoking data provider to set the report location for ReportID: [{0}]", reportData.ReportId));
                m_DataProvider.UpsertCtcCtGuaranteeReport(reportData);

                NotifyAssociatedUsersViaToastNotification(reportData, $"{DateTime.Now:dd/MM/yyyy HH:mm} - Report is complete. Please click here to download.", true);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke Helios to download report with ID: [{0}]. The report process attempts will be incremented", reportData.ReportId).Exception(e));
                reportData.ProcessAttempts++;

                if (reportData.ProcessAttempts >= 60)
                {
                    Logger.Error(x => x.Message("Updating user notification(s) to indicate that the CT guarantee report has failed. This will ensure that they are able to dismiss the notification for ReportID: [{0}]", reportData.ReportId));
                    NotifyAssociatedUsersViaToastNotification(reportData, $"{DateTime.Now:dd/MM/yyyy HH:mm} - Report failed. Please try again. If the problem persists, please contact the CYRETIX service desk.", false, ToastIconType.Error);
                }

                reportData.LastUpdatedAt = DateTime.Now;
                reportData.ReportLocation = null;
                m_DataProvider.UpsertCtcCtGuaranteeReport(reportData);

                throw;
            }
        }

        /// <summary>
        /// Notifies the associated users via toast notification.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="message">The message.</param>
        /// <param name="notDismissable">if set to <c>true</c> [not dismissable].</param>
        /// <param name="iconType">Type of the icon.</param>
        private void NotifyAssociatedUsersViaToastNotification(ICtcCtGuaranteeReportData reportData, string message, bool notDismissable, ToastIconType iconType = ToastIconType.Success)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get CT guarantee report users"));
            var reportUsers = m_DataProvider.GetCtGuaranteeReportUsers(reportData.CtcCtGuaranteeReportId);

            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            toastNotification.Message = message;
            toastNotification.NotDismissable = notDismissable;
            toastNotification.Title = "CT Guarantee Report";
            toastNotification.ShouldPopup = true;
            toastNotification.IconType = iconType;

            foreach (var reportUser in reportUsers)
            {
                toastNotification.ConversationId = reportUser.ConversationId;

                var userIdEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(reportUser.UserId);

                toastNotification.ProcessUri = $"toast://Ctc/CtGuaranteeReport/Download?ReportId={reportData.ReportId}&ConversationId={reportUser.ConversationId}";

                Logger.Debug(x => x.Message("Invoking user service to process notification to alert user with ID: [{0}] that the report is now ready to download", reportUser.UserId));
                UserService.ProcessNotification(toastNotification, new List<IEntityIdentifier> { userIdEntityIdentifier });
            }
        }
    }
}
