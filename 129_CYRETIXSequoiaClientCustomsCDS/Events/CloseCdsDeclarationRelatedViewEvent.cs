/*
 * Declares an event whose payload pairs a LocalReferenceNumber string with a ParentFormType value,
 * both plain settable properties with no validation.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
    public class CloseCdsDeclarationRelatedViewEvent : CompositeEvent<CloseCdsDeclarationRelatedViewEventPayload>
    {
    }

    public class CloseCdsDeclarationRelatedViewEventPayload
    {
        public string LocalReferenceNumber { get; set; }
        public ParentFormType ParentFormTypeEnum { get; set; }
    }
}
