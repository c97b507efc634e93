/*
 * Declares a composite event whose payload pairs a local reference number string with a message
 * Guid.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ShowIcsErrorsEvent : CompositeEvent<ShowIcsErrorsEventPayload>
    {
    }

    public class ShowIcsErrorsEventPayload
    {
        public string LocalReferenceNumber { get; set; }

        public Guid MessageId { get; set; }
    }
}
