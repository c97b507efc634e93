/*
 * Declares the event for creating CTC unloading remarks, identified by a trader reference and a
 * movement reference number.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CreateCtcUnloadingRemarksEvent : CompositeEvent<CreateCtcUnloadingRemarksEventArgs>
    {
    }

    public class CreateCtcUnloadingRemarksEventArgs
    {
        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }
    }
}
