/*
 * Builds a schedule-report download request from a toast click. HandleClick reads five query
 * parameters in a fixed order: FilePath, ConversationId (parsed as a Guid), ReportName, ReportType
 * and Filename. It stops at the first one that is missing or unparsable. Only when all five are
 * present does it publish a DownloadScheduleReportEventPayload on the event aggregator.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.ScheduleReportHandler
{
    using System;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Events;

    using Microsoft.Practices.Composite.Events;

    public class DownloadScheduleReportHandler
        : ToastNotificationClickHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(DownloadScheduleReportHandler));

        private readonly IEventAggregator m_EventAggregator;

        public DownloadScheduleReportHandler(IEventAggregator eventAggregator)
            : base(Logger)
        {
            this.m_EventAggregator = eventAggregator;
        }

        #region Implementation of ProcessUriWrapper

        public override void HandleClick()
        {
            string filePath;
            // The sequence stops at the first absent key, so later missing keys go unlogged. For
            // example, without FilePath only that key's warning is written.
            if (!this.TryGetParameter("FilePath", out filePath))
            {
                return;
            }

            Guid conversationId;
            if (!this.TryGetParameter("ConversationId", out conversationId))
            {
                return;
            }

            // String parameters are not checked for emptiness. An empty ReportName, ReportType or
            // Filename passes straight into the payload.
            string reportName;
            if (!this.TryGetParameter("ReportName", out reportName))
            {
                return;
            }

            string reportType;
            if (!this.TryGetParameter("ReportType", out reportType))
            {
                return;
            }

            string filename;
            if (!this.TryGetParameter("Filename", out filename))
            {
                return;
            }

            var payload = new DownloadScheduleReportEventPayload
            {
                FilePath = filePath,
                ConversationId = conversationId,
                ReportName = reportName,
                ReportType = reportType,
                Filename = filename
            };

            this.m_EventAggregator.GetEvent<DownloadScheduleReportEvent>().Publish(payload);
        }

        #endregion
    }
}
