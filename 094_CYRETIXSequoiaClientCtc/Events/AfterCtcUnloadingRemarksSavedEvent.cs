/*
 * Declares the event for saved CTC unloading remarks, carrying their id, movement reference
 * number, status and a non-nullable unloading date; UnloadingComplete is held as a string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AfterCtcUnloadingRemarksSavedEvent : CompositeEvent<AfterCtcUnloadingRemarksSavedEventArgs>
    {
    }

    public class AfterCtcUnloadingRemarksSavedEventArgs
    {
        public Guid UnloadingRemarksId { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string Status { get; set; }
        public DateTime UnloadingDate { get; set; }
        public string UnloadingComplete { get; set; }
    }
}
