/*
 * Payload identifying offline CDS export declaration data to delete by both movement reference
 * number and declaration identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class DeleteCdsOfflineExportDeclarationDataEventPayload
    {
        public string MovementReferenceNumber
        {
            get; set;
        }
        
        public IEntityIdentifier DeclarationIdentifier
        {
            get;
            set;
        }
    }
}
