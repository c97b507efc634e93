/*
 * Declares the event for a deleted CTC arrival, identified by its movement reference number and
 * trader reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CtcArrivalDeletedEvent : CompositeEvent<CtcArrivalDeletedEventArgs>
    {
    }

    public class CtcArrivalDeletedEventArgs
    {
        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }
    }
}
