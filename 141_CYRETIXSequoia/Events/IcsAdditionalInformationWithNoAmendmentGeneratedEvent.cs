/*
 * Declares a composite event whose payload class wraps one local reference number string, giving
 * subscribers a typed object.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class IcsAdditionalInformationWithNoAmendmentGeneratedEvent : CompositeEvent<IcsAdditionalInformationWithNoAmendmentGeneratedEventPayload>
    {
    }

    public class IcsAdditionalInformationWithNoAmendmentGeneratedEventPayload
    {
        public string LocalReferenceNumber { get; set; }
    }
}
