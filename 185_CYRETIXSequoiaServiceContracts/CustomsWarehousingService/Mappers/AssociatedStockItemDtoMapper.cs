/*
 * Converts associated stock items between the service DTO and the domain entity in both
 * directions. ValueInjecter copies the properties that match by name and type, and the identifier
 * is then carried across explicitly, because the DTO calls it AssociatedStockItemId while the
 * entity calls it Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class AssociatedStockItemDtoMapper
    {
        public static IAssociatedStockItem ToDomain(this AssociatedStockItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>(dto.AssociatedStockItemId);
            entity.InjectFrom(dto);
            // Assigned after InjectFrom, so the entity's Id ends up as the DTO's identifier
            // whatever the injection copied.
            entity.Id = dto.AssociatedStockItemId;
            return entity;
        }

        public static AssociatedStockItemDto ToDto(this IAssociatedStockItem domain)
        {
            var dto = new AssociatedStockItemDto();
            dto.InjectFrom(domain);
            dto.AssociatedStockItemId = domain.Id;
            return dto;
        }
    }
}
