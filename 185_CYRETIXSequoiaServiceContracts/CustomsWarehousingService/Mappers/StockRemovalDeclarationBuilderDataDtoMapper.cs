/*
 * Maps the input for building a stock removal declaration between DTO and domain. The stock header
 * goes through its own mapper when present, and the declaration type is copied directly.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
	public static class StockRemovalDeclarationBuilderDataDtoMapper
	{
		public static IStockRemovalDeclarationBuilderData ToDomain(this StockRemovalDeclarationBuilderDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is created without an identifier and without a bulk property copy, so
			// only the two fields below carry over.
			IStockRemovalDeclarationBuilderData domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRemovalDeclarationBuilderData>();

			if (dto.StockHeader != null)
			{
				domain.StockHeader = dto.StockHeader.ToDomain(domainEntitiesProvider);
			}
			domain.DeclarationType = dto.DeclarationType;

			return domain;
		}

		public static StockRemovalDeclarationBuilderDataDto ToDto(this IStockRemovalDeclarationBuilderData domain)
		{
			var dto = new StockRemovalDeclarationBuilderDataDto();

			if (domain.StockHeader != null)
			{
				dto.StockHeader = domain.StockHeader.ToDto();
			}
			dto.DeclarationType = domain.DeclarationType;

			return dto;
		}
	}
}
