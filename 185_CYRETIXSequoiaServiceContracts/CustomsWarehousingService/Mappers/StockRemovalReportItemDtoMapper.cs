/*
 * Maps a stock removal report item between DTO and domain with a plain ValueInjecter property copy
 * and no nested objects.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
	public static class StockRemovalReportItemDtoMapper
	{
		public static IStockRemovalReportItem ToDomain(this StockRemovalReportItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			IStockRemovalReportItem domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRemovalReportItem>(dto.StockRemovalReportItemId);
			domain.InjectFrom(dto);

			return domain;
		}


		public static StockRemovalReportItemDto ToDto(this IStockRemovalReportItem domain)
		{
			var dto = new StockRemovalReportItemDto();
			dto.InjectFrom(domain);

			// The DTO's key is named StockRemovalReportItemId, so the entity's Id is copied by
			// hand after the bulk copy.
			dto.StockRemovalReportItemId = domain.Id;

			return dto;
		}
	}
}
