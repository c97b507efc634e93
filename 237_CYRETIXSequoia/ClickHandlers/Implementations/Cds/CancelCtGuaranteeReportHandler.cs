/*
 * Turns a toast click into a request to cancel a report. HandleClick reads the ReportId query
 * parameter as a Guid through the base class helper. It wraps the Guid in a
 * CancelCtGuaranteeReportEventPayload and publishes it on the event aggregator.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Cds
{
    using System;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Composite.Events;

    public class CancelCtGuaranteeReportHandler
        : ToastNotificationClickHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CancelCtGuaranteeReportHandler));
        
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The aggregator is held for the handler's lifetime and looked up again on each click.
        /// </summary>
        public CancelCtGuaranteeReportHandler(IEventAggregator eventAggregator)
            : base(Logger)
        {
            this.m_EventAggregator = eventAggregator;
        }

        #region Implementation of ProcessUriWrapper

        public override void HandleClick()
        {
            Guid reportId;
            // If ReportId is missing or is not a Guid, nothing is published, and the base helper
            // has already logged a warning.
            if (!this.TryGetParameter("ReportId", out reportId))
            {
                return;
            }

            var payload = new CancelCtGuaranteeReportEventPayload
            {
                ReportId = reportId
            };

            this.m_EventAggregator.GetEvent<CancelCtGuaranteeReportEvent>().Publish(payload);
        }

        #endregion
    }
}
