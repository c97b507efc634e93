/*
 * Requests a report download when a toast is clicked. HandleClick needs two Guid query parameters,
 * ReportId and ConversationId, each parsed by the base class helper. When both parse, they go
 * together into a DownloadCtGuaranteeReportEventPayload that is published on the event aggregator.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Ctc
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Events;

    using Microsoft.Practices.Composite.Events;

    public class DownloadCtGuaranteeReportHandler
        : ToastNotificationClickHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(DownloadCtGuaranteeReportHandler));

        private readonly IEventAggregator m_EventAggregator;

        public DownloadCtGuaranteeReportHandler(IEventAggregator eventAggregator)
            : base(Logger)
        {
            this.m_EventAggregator = eventAggregator;
        }

        #region Implementation of ProcessUriWrapper

        public override void HandleClick()
        {
            System.Guid reportId;
            if (!this.TryGetParameter("ReportId", out reportId))
            {
                return;
            }

            System.Guid conversationId;
            // ConversationId is read only after ReportId succeeds. With both keys bad, only the
            // ReportId failure is logged.
            if (!this.TryGetParameter("ConversationId", out conversationId))
            {
                return;
            }

            var payload = new DownloadCtGuaranteeReportEventPayload
            {
                ReportId = reportId,
                ConversationId = conversationId
            };

            this.m_EventAggregator.GetEvent<DownloadCtGuaranteeReportEvent>().Publish(payload);
        }

        #endregion
    }
}
