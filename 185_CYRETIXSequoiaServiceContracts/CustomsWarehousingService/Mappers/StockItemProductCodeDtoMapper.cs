/*
 * Converts stock item product codes between DTO and domain entity by plain property injection in
 * both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockItemProductCodeDtoMapper
    {
        public static IStockItemProductCode ToDomain(this StockItemProductCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created without an identifier, so any id comes only from properties that InjectFrom
            // copies by matching name and type.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IStockItemProductCode>();
            entity.InjectFrom(dto);
            return entity;
        }

        public static StockItemProductCodeDto ToDto(this IStockItemProductCode domain)
        {
            var dto = new StockItemProductCodeDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
