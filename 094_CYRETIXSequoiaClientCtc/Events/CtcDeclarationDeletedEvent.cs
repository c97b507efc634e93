/*
 * Declares the event for a deleted CTC declaration, identified by its local reference number and
 * trader reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CtcDeclarationDeletedEvent : CompositeEvent<CtcDeclarationDeletedEventArgs>
    {
    }

    public class CtcDeclarationDeletedEventArgs
    {
        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }
    }
}
