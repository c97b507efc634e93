/*
 * Lets a user save a CT guarantee report from the server to a local CSV file. The public entry
 * method fills the save dialog with defaults and shows it. Only when the user confirms with a
 * non-empty file name does it start a background download. The background work fetches the report
 * stream through the CTC service client and copies it into the chosen file. On completion, an
 * error raises an alert; otherwise a toast is sent through the user service when a conversation id
 * was supplied. The dialog wrapper is shared state: the name chosen in the dialog is read again
 * inside the background work.
 */
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.UserService;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    public class CtGuaranteeReportDownloadController : ICtGuaranteeReportDownloadController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Holds the save dialog; defaults are written into it before it is shown, and its FileName
        /// and InitialDirectory are read back during the download.
        /// </summary>
        private readonly ISaveFileDialogWrapper m_OpenFileDialogWrapper;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CtGuaranteeReportDownloadController(IFileSystemFactory fileSystemFactory, IServiceClientFactory serviceClientFactory,
            ISaveFileDialogWrapper openFileDialogWrapper, IEnvironmentWrapper environmentWrapper, IMessageBoxService messageBoxService,
            IUserInfoService userInfoService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_FileSystemFactory = fileSystemFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_OpenFileDialogWrapper = openFileDialogWrapper;
            m_EnvironmentWrapper = environmentWrapper;
            m_MessageBoxService = messageBoxService;
            m_UserInfoService = userInfoService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The conversation id is optional; when it is null the report is still saved but no toast
        /// notification is raised afterwards.
        /// </summary>
        public void SaveCtGuaranteeReportLocally(Guid reportId, Guid? conversationId)
        {
            Logger.Debug(x => x.Message("Received request to save CT Guarantee Report locally for report Id: [{0}]", reportId));
            PopulateFileDialogWithDefaultValues();
            Logger.Debug(x => x.Message("Prompting user to confirm file name and location to save to."));
            // Cancelling, or confirming with an empty name, ends the request silently: nothing is
            // downloaded and no message is shown.
            if (m_OpenFileDialogWrapper.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(m_OpenFileDialogWrapper.FileName))
            {
                DownloadReport(reportId, conversationId);
            }
        }

        private void DownloadReport(Guid reportId, Guid? conversationId)
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            // The first delegate does the fetch and file write; the second runs once that work has
            // finished and decides between the error alert and the notification.
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                    {
                        Logger.Debug(x => x.Message("User chose to save CT guarantee report with file name: [{0}] to location on disk [{1}].", m_OpenFileDialogWrapper.FileName, m_OpenFileDialogWrapper.InitialDirectory));
                        // Uses the path chosen in the dialog at the moment the work runs, so the
                        // wrapper must not be repopulated before then.
                        var targetFile = m_FileSystemFactory.GetFileWrapper(m_OpenFileDialogWrapper.FileName);
                        var serviceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
                        Logger.Debug(
                            x => x.Message("Calling CTC Service client to retrieve CT Guarantee Report with Id: [{0}] from Sequoia Server", reportId));
                        var stream = serviceClient.GetCtGuaranteeReport(reportId);
                        Logger.Debug(
                            x => x.Message("Writing CT Guarantee Report with Id: [{0}] to a file on Sequoia client machine.", reportId));
                        // The using block disposes the file stream after the copy, including when
                        // the copy throws.
                        using (var fileStream = targetFile.OpenWrite())
                        {
                            stream.CopyTo(fileStream);
                        }
                    },
                     (args, e) =>
                     {
                         // A non-null Error means fetching or writing failed; the user is alerted
                         // and the early return ensures no completion toast follows.
                         if (e.Error != null)
                         {
                             Logger.Error(x => x.Message("An unexpected error occurred when attempting to Download CT Guarantee Report").Exception(e.Error));
                             m_MessageBoxService.Alert(Resources.DownloadCtGuaranteeReportFailedCaption,
                                                      Resources.DownloadCtGuaranteeReportFailedMessage,
                                                      Resources.DownloadCtGuaranteeReportFailedDetails,
                                                      DialogIcon.Error);
                             return;
                         }
                         // Notification happens only after a successful save, and only for callers
                         // that supplied a conversation id.
                         if (conversationId.HasValue)
                         {
                             NotifyCtGuaranteeReportDownloadNotification(conversationId.Value);
                         }
                     });
            backgroundWorker.RunWorkerAsync();
        }

        private void NotifyCtGuaranteeReportDownloadNotification(Guid conversationId)
        {
            var proxy = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
            Logger.Debug(x => x.Message("Invoking toast notification with ConversationId[{0}] User[{1}]", conversationId, m_UserInfoService.UserId));
            var notification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            notification.ConversationId = conversationId;
            // The text starts with the current local time as day/month/year and 24-hour
            // hours:minutes, followed by the completion sentence.
            notification.Message = string.Format("{0:dd/MM/yyyy HH:mm} - CT Guarantee report download has been completed.", DateTime.Now);
            notification.Title = "CT Guarantee Report";
            // The toast expires two minutes after it is built.
            notification.ExpiryDate = DateTime.Now.AddMinutes(2);
            notification.ShouldPopup = true;
            // The notification is addressed to the current user alone, identified by their user
            // id.
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(m_UserInfoService.UserId);
            proxy.ProcessNotification(notification, new List<IEntityIdentifier> { entityIdentifier });
        }

        private void PopulateFileDialogWithDefaultValues()
        {
            var myDocumentsDefaultFolderPath = m_EnvironmentWrapper.GetMyDocumentsDefaultFolderPath();
            // Suggests a name of "CT Report " followed by today's date as yyyyMMdd and the .csv
            // extension, so saves on different days get different default names.
            m_OpenFileDialogWrapper.FileName = "CT Report " + DateTime.Now.ToString("yyyyMMdd") + ".csv";
            // A filter string in "description|pattern" form, so the dialog lists only .csv files.
            m_OpenFileDialogWrapper.FileExtension = "Comma separated values (*.csv)|*.csv";
            m_OpenFileDialogWrapper.InitialDirectory = myDocumentsDefaultFolderPath;
        }
    }
}
