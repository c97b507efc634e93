/*
 * Declares an event whose payload pairs a LocalReferenceNumber string with a MessageId Guid, both
 * plain settable properties; System is imported for the Guid type.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class ShowSafetyAndSecurityErrorsEvent : CompositeEvent<ShowSafetyAndSecurityErrorsEventPayload>
    {
    }

    public class ShowSafetyAndSecurityErrorsEventPayload
    {
        public string LocalReferenceNumber { get; set; }
        public Guid MessageId { get; set; }
    }
}
