/*
 * Has the same Create signature as IDeliveryNoteDefaulter, returning a delivery note for an entity
 * identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.TransportationService.DeliveryNoteDefaulter.Interfaces
{
    public interface IDeliveryNoteProvider
    {
        IDeliveryNote Create(IEntityIdentifier entityIdentifier);
    }
}
