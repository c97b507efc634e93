/*
 * Declares a ReportReceived event carrying ReportInformation. Code outside this class can only
 * subscribe or unsubscribe.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Events
{
    public class ReportReceivedEvent : IReportReceivedEvent
    {
        public event EventHandler<EventArgs<ReportInformation>> ReportReceived;
    }
}
