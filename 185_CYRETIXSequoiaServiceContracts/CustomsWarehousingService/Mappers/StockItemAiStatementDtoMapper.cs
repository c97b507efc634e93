/*
 * Converts StockItemAiStatement records between DTO and domain entity, copying matching properties
 * with ValueInjecter and then mapping StockItemAiStatementId to and from the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockItemAiStatementDtoMapper
    {
        public static IStockItemAiStatement ToDomain(this StockItemAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockItemAiStatement>(dto.StockItemAiStatementId);
            entity.InjectFrom(dto);
            // Reassigned after injection, so the entity's Id is the DTO's identifier regardless of
            // what the provider or InjectFrom set.
            entity.Id = dto.StockItemAiStatementId;
            return entity;
        }

        public static StockItemAiStatementDto ToDto(this IStockItemAiStatement domain)
        {
            var dto = new StockItemAiStatementDto();
            dto.InjectFrom(domain);
            dto.StockItemAiStatementId = domain.Id;
            return dto;
        }   
    }
}
