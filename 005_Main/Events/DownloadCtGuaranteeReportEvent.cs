using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Passes the parameters needed to create a CtGuaranteeReportProxy and DownloadCtGuaranteeReportWizard to download a transit guarantee report
    /// </summary>
    public class DownloadCtGuaranteeReportEvent : CompositeEvent<DownloadCtGuaranteeReportEventPayload>
    {
        /* do nothing */
    }
}
