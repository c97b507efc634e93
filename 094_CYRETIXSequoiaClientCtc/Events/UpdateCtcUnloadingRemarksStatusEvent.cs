/*
 * Declares the event for updating the status of CTC unloading remarks. Its arguments carry the
 * trader and movement references, the status as text and as an integer code, and a non-nullable
 * date.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    public class UpdateCtcUnloadingRemarksStatusEvent : CompositeEvent<UpdateCtcUnloadingRemarksStatusEventArgs>
    {
        
    }

    public class UpdateCtcUnloadingRemarksStatusEventArgs
    {
        public string TraderReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string Status { get; set; }

        public int StatusCode { get; set; }

        public DateTime StatusDate { get; set; }
    }
}
