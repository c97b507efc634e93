// Written for the build: the controller CrmModuleController calls when a "scheduled report ready" toast is clicked
// (DownloadScheduleReportEvent); no file of the commit declares it. It asks where to save the report (the file name the server gave
// as default) and copies it from the scheduled report service (DownloadScheduledReport) to that file.
namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Server.Client.ScheduledReportService;

    public class DownloadScheduleReportController : IDownloadScheduleReportController
    {
        private readonly IScheduledReportServiceClient m_ScheduledReportServiceClient;
        private readonly ISaveFileDialogWrapper m_SaveFileDialogWrapper;
        private readonly IMessageBoxService m_MessageBoxService;

        public DownloadScheduleReportController(IScheduledReportServiceClient scheduledReportServiceClient, ISaveFileDialogWrapper saveFileDialogWrapper,
            IMessageBoxService messageBoxService)
        {
            m_ScheduledReportServiceClient = scheduledReportServiceClient;
            m_SaveFileDialogWrapper = saveFileDialogWrapper;
            m_MessageBoxService = messageBoxService;
        }

        public void SaveScheduleReportLocally(string filePath, Guid conversationId, string reportName, string reportType, string filename)
        {
            var extension = Path.GetExtension(filename);
            m_SaveFileDialogWrapper.FileName = filename;
            m_SaveFileDialogWrapper.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            m_SaveFileDialogWrapper.FileExtension = string.IsNullOrEmpty(extension)
                ? "All files (*.*)|*.*"
                : string.Format("{0} (*{1})|*{1}", reportType ?? reportName, extension);
            if (m_SaveFileDialogWrapper.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(m_SaveFileDialogWrapper.FileName))
                return;

            try
            {
                using (var source = m_ScheduledReportServiceClient.DownloadScheduledReport(filePath))
                using (var target = File.Create(m_SaveFileDialogWrapper.FileName))
                {
                    source.CopyTo(target);
                }
            }
            catch (Exception exception)
            {
                m_MessageBoxService.Alert(reportName, "The scheduled report could not be downloaded.", exception.Message, DialogIcon.Error);
            }
        }
    }
}
