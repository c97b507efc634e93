/*
 * Contract with one Create method that returns a collection note for an entity identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.TransportationService.CollectionNoteDefaulter.Interfaces
{
    public interface ICollectionNoteDefaulter
    {
        ICollectionNote Create(IEntityIdentifier entityIdentifier);
    }
}
