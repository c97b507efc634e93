using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event to request DnD to a report
    /// </summary>
    public class DownloadScheduleReportEvent : CompositeEvent<DownloadScheduleReportEventPayload>
    {
        /* do nothing*/
    }
}
