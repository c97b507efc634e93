/*
 * Declares an event and its payload class, which carries only a LocalReferenceNumber string that
 * is not validated and may be null.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class ShowFsdDeclarationReportEvent : CompositeEvent<ShowFsdDeclarationReportEventPayload>
    {
    }

    public class ShowFsdDeclarationReportEventPayload
    {
        public string LocalReferenceNumber { get; set; }
    }
}
