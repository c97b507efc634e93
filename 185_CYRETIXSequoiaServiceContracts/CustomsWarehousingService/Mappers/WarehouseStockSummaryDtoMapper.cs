/*
 * Maps a warehouse stock summary between DTO and domain. It bulk-copies matching properties and
 * moves the key between the DTO's StockItemId and the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
	public static class WarehouseStockSummaryDtoMapper
	{
		public static IWarehouseStockSummary ToDomain(this WarehouseStockSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			IWarehouseStockSummary domain = domainEntitiesProvider.CreateSequoiaEntity<IWarehouseStockSummary>(dto.StockItemId);
			domain.InjectFrom(dto);
			// Assigned after InjectFrom, because the bulk copy does not carry the differently
			// named StockItemId onto Id.
			domain.Id = dto.StockItemId;

			return domain;
		}


		public static WarehouseStockSummaryDto ToDto(this IWarehouseStockSummary domain)
		{
			var dto = new WarehouseStockSummaryDto();
			dto.InjectFrom(domain);

			dto.StockItemId = domain.Id;

			return dto;
		}
	}
}
