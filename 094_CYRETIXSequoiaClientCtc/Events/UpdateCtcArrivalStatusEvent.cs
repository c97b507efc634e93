/*
 * Declares the event for updating a CTC arrival's status. Its arguments carry the trader and
 * movement references, the status as text and as an integer code, and a non-nullable date.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class UpdateCtcArrivalStatusEvent : CompositeEvent<UpdateCtcArrivalStatusEventArgs>
    {
    }

    public class UpdateCtcArrivalStatusEventArgs
    {
        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string Status { get; set; }

        public int StatusCode { get; set; }

        public DateTime StatusDate { get; set; }
    }
}
