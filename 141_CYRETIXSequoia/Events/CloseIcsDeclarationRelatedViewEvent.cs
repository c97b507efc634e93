/*
 * Declares a composite event whose payload pairs a local reference number string with a
 * ParentFormType value, so subscribers get both in one object.
 */
using CYRETIX.Sequoia.Client.Ics.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class CloseIcsDeclarationRelatedViewEvent : CompositeEvent<CloseIcsDeclarationRelatedViewEventPayload>
    {
    }

    public class CloseIcsDeclarationRelatedViewEventPayload
    {
        public string LocalReferenceNumber { get; set; }

        public ParentFormType ParentFormTypeEnum { get; set; }
    }
}
