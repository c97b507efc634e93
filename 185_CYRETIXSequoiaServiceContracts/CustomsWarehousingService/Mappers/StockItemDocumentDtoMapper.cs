/*
 * Converts stock item documents between DTO and domain entity. Matching properties are copied with
 * ValueInjecter, and StockItemDocumentId is paired with the entity's Id in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockItemDocumentDtoMapper
    {
        public static IStockItemDocument ToDomain(this StockItemDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockItemDocument>(dto.StockItemDocumentId);
            entity.InjectFrom(dto);
            // Done last, after injection, so no copied value can leave the entity with a different
            // Id.
            entity.Id = dto.StockItemDocumentId;
            return entity;
        }

        public static StockItemDocumentDto ToDto(this IStockItemDocument domain)
        {
            var dto = new StockItemDocumentDto();
            dto.InjectFrom(domain);
            dto.StockItemDocumentId = domain.Id;
            return dto;
        }
    }
}
