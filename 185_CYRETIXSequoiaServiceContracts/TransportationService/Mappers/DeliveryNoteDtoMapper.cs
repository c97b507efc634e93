/*
 * Maps delivery notes between DTO and domain form, including nested driver detail, consignor,
 * consignee, origin, destination and parent. Each direction first copies flat properties with
 * InjectFrom. It then replaces each non-null nested object with the result of that type's own
 * mapper. A null child is skipped, so the target property keeps whatever it held after creation
 * and injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class DeliveryNoteDtoMapper
    {
        public static IDeliveryNote ToDomain(this DeliveryNoteDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity around the DTO's id, so the key is in place before
            // any other property is copied.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeliveryNote>(dto.DeliveryNoteId);
            domain.InjectFrom(dto);
            // Nested assignments run after injection, so they override anything InjectFrom copied
            // into these same properties.
            if (dto.DriverDetail != null)
            {
                domain.DriverDetail = dto.DriverDetail.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }

            if (dto.Origin != null)
            {
                domain.Origin = dto.Origin.ToDomain(domainEntitiesProvider);
            }

            if (dto.Destination != null)
            {
                domain.Destination = dto.Destination.ToDomain(domainEntitiesProvider);
            }

            if (dto.Parent != null)
            {
                // The converted parent is cast to ISequoiaEntity; a result that does not implement
                // it throws InvalidCastException.
                domain.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static DeliveryNoteDto ToDto(this IDeliveryNote domain)
        {
            var dto = new DeliveryNoteDto();
            dto.InjectFrom(domain);
            // Set after injection so the DTO key always equals domain.Id, whatever injection did.
            dto.DeliveryNoteId = domain.Id;
            if (domain.DriverDetail != null)
            {
                dto.DriverDetail = domain.DriverDetail.ToDto();
            }

            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }

            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }

            if (domain.Origin != null)
            {
                dto.Origin = domain.Origin.ToDto();
            }

            if (domain.Destination != null)
            {
                dto.Destination = domain.Destination.ToDto();
            }

            // Only a parent implementing IEntityIdentifier reaches the DTO; any other parent, or
            // none, leaves dto.Parent unset.
            var entityIdentifier = domain.Parent as IEntityIdentifier;
            if (entityIdentifier != null)
            {
                dto.Parent = entityIdentifier.ToDto();
            }

            return dto;
        }
    }
}
