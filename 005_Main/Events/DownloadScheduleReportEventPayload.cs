using System;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class DownloadScheduleReportEventPayload
    {
        /// <summary>
        /// User chosen file path the report is to be downloaded into
        /// </summary>
        public string FilePath
        {
            get; set;
        }

        public Guid ConversationId
        {
            get; set;
        }

        /// <summary>
        /// The name of the report
        /// </summary>
        public string ReportName
        {
            get; set;
        }

        /// <summary>
        /// The type of report
        /// </summary>
        public string ReportType
        {
            get; set;
        }

        /// <summary>
        /// Name of the file download on to the client system
        /// </summary>
        public string Filename
        {
            get; set;
        }
    }
}
