/*
 * Event and payload for showing the CDS declaration documents upload. The payload names the
 * declaration three ways: by movement reference number, local reference number and entity
 * identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ShowCdsDeclarationDocumentsUploadEvent : CompositeEvent<ShowCdsDeclarationDocumentsUploadEventPayload>
    {
    }

    public class ShowCdsDeclarationDocumentsUploadEventPayload
    {
        public string MovementReferenceNumber
        {
            get; set;
        }

        public string LocalReferenceNumber
        {
            get; set;
        }

       public IEntityIdentifier DeclarationIdentifier
        {
            get; set;
        }
    }
}
