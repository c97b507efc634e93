/*
 * Declares the event for opening CTC unloading remarks, identified by a trader reference and a
 * movement reference number.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class OpenCtcUnloadingRemarksEvent : CompositeEvent<OpenCtcUnloadingRemarksEventArgs>
    {
    }

    public class OpenCtcUnloadingRemarksEventArgs
    {
        public string TraderReference { get; set; }
        public string MovementReferenceNumber { get; set; }
    }
}
