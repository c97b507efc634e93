/*
 * Public composite event type whose payload is a ReportEventWrapper.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.Events {
    public class DeliveryNoteReportEvent : CompositeEvent<ReportEventWrapper> {}
}
