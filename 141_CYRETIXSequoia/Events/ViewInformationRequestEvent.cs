/*
 * Declares a composite event whose payload carries a local reference number, a declaration Guid, a
 * message Guid and a flag asking for read-only opening.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ViewInformationRequestEvent : CompositeEvent<ViewInformationRequestEventPayload>
    {
    }

    public class ViewInformationRequestEventPayload
    {
        public string LocalReferenceNumber { get; set; }

        public Guid IcsDeclarationId { get; set; }

        public Guid HeliosMessageId { get; set; }

        public Boolean OpenReadOnly { get; set; }
    }
}
