/*
 * Declares the event for deleted CTC unloading remarks, identified by their movement reference
 * number and trader reference.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CtcUnloadingRemarksDeletedEvent : CompositeEvent<CtcUnloadingRemarksDeletedEventArgs>
    {
    }

    public class CtcUnloadingRemarksDeletedEventArgs
    {
        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }
    }
}
