/*
 * Declares the CTC notification event. Its arguments carry the trader, local and movement
 * reference numbers, the status as text and as an integer code, and a UTC status timestamp.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using System;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CtcNotificationEvent : CompositeEvent<CtcNotificationEventArgs>
    {
    }

    public class CtcNotificationEventArgs
    {
        public string TraderReference { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string Status { get; set; }

        public int StatusCode { get; set; }

        public DateTime StatusDateTimeUtc { get; set; }
    }
}
