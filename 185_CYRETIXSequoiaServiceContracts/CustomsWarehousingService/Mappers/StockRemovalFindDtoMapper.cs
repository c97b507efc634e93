/*
 * Converts StockRemovalFind records between DTO and domain entity, copying matching properties
 * with ValueInjecter and mapping the DTO's StockRemovalId to and from the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockRemovalFindDtoMapper
    {
        public static IStockRemovalFind ToDomain(this StockRemovalFindDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockRemovalFind>(dto.StockRemovalId);
            entity.InjectFrom(dto);
            // Reassigned after injection, so the entity keeps the DTO's StockRemovalId as its Id.
            entity.Id = dto.StockRemovalId;
            return entity;
        }

        public static StockRemovalFindDto ToDto(this IStockRemovalFind domain)
        {
            var dto = new StockRemovalFindDto();
            dto.InjectFrom(domain);
            dto.StockRemovalId = domain.Id;
            return dto;
        }
    }
}
