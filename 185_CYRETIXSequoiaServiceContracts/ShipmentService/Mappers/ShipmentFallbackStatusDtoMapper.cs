/*
 * Converts a shipment fallback status between the DTO and the domain entity, including its parent
 * link. ShipmentIdentifier is mapped through the Events mappers and stored as the entity's Parent.
 * On the way back, Parent is treated as an identifier and turned into a DTO again.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class ShipmentFallbackStatusDtoMapper
    {
        public static IShipmentFallbackStatus ToDomain(this ShipmentFallbackStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IShipmentFallbackStatus>();

            if (dto.ShipmentIdentifier != null)
            {
                // The cast throws InvalidCastException if the mapped identifier is not an
                // ISequoiaEntity.
                domain.Parent = (ISequoiaEntity)dto.ShipmentIdentifier.ToDomain(domainEntitiesProvider);
            }
            domain.InjectFrom(dto);
            // Assigned after InjectFrom so this explicit key is the final value, since the key
            // names differ between DTO and entity.
            domain.Id = dto.ShipmentFallbackStatusId;

            return domain;
        }

        public static ShipmentFallbackStatusDto ToDto(this IShipmentFallbackStatus domain)
        {
            var dto = new ShipmentFallbackStatusDto();
            dto.ShipmentFallbackStatusId = domain.Id;
            dto.InjectFrom(domain);
            if (domain.Parent != null)
            {
                // The cast throws InvalidCastException if the parent does not implement
                // IEntityIdentifier.
                dto.ShipmentIdentifier = ((IEntityIdentifier)domain.Parent).ToDto();
            }
            return dto;
        }
    }
}
