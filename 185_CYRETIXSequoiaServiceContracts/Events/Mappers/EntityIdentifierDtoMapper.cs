/*
 * Maps EntityIdentifierDto to and from IEntityIdentifier. ValueInjecter's InjectFrom copies
 * properties that match by name and type, such as EntityType. Each direction then sets the Guid
 * explicitly, between EntityId and IUniqueIdentifier.Id. The cast throws InvalidCastException if
 * the object does not implement IUniqueIdentifier.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.Events.Mappers
{
    using Common.Domain.Entities;
    using Common.Domain.Events;
    using Dto;
    using Omu.ValueInjecter;

    public static class EntityIdentifierDtoMapper
    {
        public static IEntityIdentifier ToDomain(this EntityIdentifierDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = (IEntityIdentifier)domainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(dto.EntityId);
            domain.InjectFrom(dto);
            ((IUniqueIdentifier)domain).Id = dto.EntityId;
            return domain;
        }

        public static EntityIdentifierDto ToDto(this IEntityIdentifier domain)
        {
            var dto = new EntityIdentifierDto();
            dto.InjectFrom(domain);
            dto.EntityId = ((IUniqueIdentifier)domain).Id;
            return dto;
        }
    }
}
