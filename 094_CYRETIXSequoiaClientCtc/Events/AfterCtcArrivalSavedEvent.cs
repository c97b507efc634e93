/*
 * Declares the event for a saved CTC arrival, carrying its id, movement reference number,
 * simplified flag, status text and a nullable status date.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class AfterCtcArrivalSavedEvent : CompositeEvent<AfterCtcArrivalSavedEventArgs>
    {
    }

    public class AfterCtcArrivalSavedEventArgs
    {
        public Guid ArrivalId { get; set; }

        public string MovementReferenceNumber { get; set; }

        public bool IsSimplified { get; set; }

        public string Status { get; set; }

        public DateTime? StatusDate { get; set; }
    }
}
