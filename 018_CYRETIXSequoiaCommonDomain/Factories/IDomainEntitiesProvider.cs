/*
 * Declares a factory for Sequoia entities. It creates them new or with a given Guid, rebuilds them
 * from an entity identifier, and turns entities or primary keys into identifiers. An identifier
 * from GetEntityIdentifierFromSequoiaEntity or MakeEntityIdentifier can therefore be passed back
 * to DeserializeSequoiaEntity.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Factories
{
	using Sequoia.Common.Domain.Events;

	public interface IDomainEntitiesProvider
    {
        T CreateSequoiaEntity<T>() where T : ISequoiaEntity;
        T CreateSequoiaEntity<T>(System.Guid id) where T : ISequoiaEntity;
        T DeserializeSequoiaEntity<T>(IEntityIdentifier entityIdentifier) where T : ISequoiaEntity;
        ISequoiaEntity DeserializeSequoiaEntity(IEntityIdentifier entityIdentifier);     

        IEntityIdentifier GetEntityIdentifierFromSequoiaEntity(ISequoiaEntity sequoiaEntity);
        IEntityIdentifier MakeEntityIdentifier<TSequoiaEntityType>(System.Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity;
    }
}
