/*
 * Declares the event for an updated CTC movement status. Its payload carries the trader reference,
 * the status as text and as an integer code, and a non-nullable status date.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CtcMovementStatusUpdatedEvent : CompositeEvent<CtcMovementStatusUpdatedEventPayload>
    {
    }

    public class CtcMovementStatusUpdatedEventPayload
    {
        public string TraderReference { get; set; }

        public string MovementStatus { get; set; }

        public int MovementStatusCode { get; set; }

        public DateTime MovementStatusDate { get; set; }
    }
}
