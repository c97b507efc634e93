using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    /// <summary>
    /// Notify that new tax notification data is available.
    /// </summary>
    public class CdsTaxNotificationReceivedEvent : CompositeEvent<CdsTaxNotificationReceivedEventPayload>
    {
    }

    public class CdsTaxNotificationReceivedEventPayload
    {
        public string LocalReferenceNumber { get; set; }
    }
}
