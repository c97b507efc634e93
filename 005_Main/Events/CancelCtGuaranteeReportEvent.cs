using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Passed to the CancelLinkedCtGuaranteeReportViewPresenter to create and so cancel a transit guarantee report
    /// </summary>
    public class CancelCtGuaranteeReportEvent : CompositeEvent<Common.Domain.Events.CancelCtGuaranteeReportEventPayload>
    {
    }
}
