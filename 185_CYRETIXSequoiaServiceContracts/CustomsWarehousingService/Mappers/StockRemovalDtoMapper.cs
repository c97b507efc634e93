/*
 * Converts a stock removal between its DTO and its domain entity. Each direction bulk-copies
 * matching properties with ValueInjecter and then copies the key across the StockRemovalId/Id name
 * difference. It then converts eight optional reference properties one by one through their own
 * mappers. No child collections or Parent links are involved.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
	public static class StockRemovalDtoMapper
	{
		public static IStockRemoval ToDomain(this StockRemovalDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity is created for the DTO's key. Id is then set explicitly, since InjectFrom
			// matches by name and StockRemovalId has no counterpart on the entity.
			IStockRemoval domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>(dto.StockRemovalId);
			domain.InjectFrom(dto);
			domain.Id = dto.StockRemovalId;
			// A null reference on the DTO is skipped, leaving the created entity's property as it
			// was. ToDto uses the same guard for each property.
			if(dto.Customer != null)
				domain.Customer = dto.Customer.ToDomain(domainEntitiesProvider);
			if (dto.Destination != null)
				domain.Destination = dto.Destination.ToDomain(domainEntitiesProvider);
			if (dto.DeclarationIdentifier != null)
				domain.DeclarationIdentifier = dto.DeclarationIdentifier.ToDomain(domainEntitiesProvider);
			if (dto.DeclarationItemIdentifier != null)
				domain.DeclarationItemIdentifier = dto.DeclarationItemIdentifier.ToDomain(domainEntitiesProvider);
			if (dto.State != null)
				domain.State = dto.State.ToDomain(domainEntitiesProvider);
			if (dto.WarehouseValueCurrency != null)
				domain.WarehouseValueCurrency = dto.WarehouseValueCurrency.ToDomain(domainEntitiesProvider);
			if (dto.CdsDeclarationIdentifier != null)
				domain.CdsDeclarationIdentifier = dto.CdsDeclarationIdentifier.ToDomain(domainEntitiesProvider);
			if (dto.CdsDeclarationItemIdentifier != null)
				domain.CdsDeclarationItemIdentifier = dto.CdsDeclarationItemIdentifier.ToDomain(domainEntitiesProvider);

			return domain;
		}


		public static StockRemovalDto ToDto(this IStockRemoval domain)
		{
			var dto = new StockRemovalDto();
			dto.InjectFrom(domain);

			// Order does not matter here, because none of the reference conversions below touch
			// StockRemovalId.
			dto.StockRemovalId = domain.Id;

			if (domain.Customer != null)
				dto.Customer = domain.Customer.ToDto();
			if (domain.Destination != null)
				dto.Destination = domain.Destination.ToDto();
			if (domain.DeclarationIdentifier != null)
				dto.DeclarationIdentifier = domain.DeclarationIdentifier.ToDto();
			if (domain.DeclarationItemIdentifier != null)
				dto.DeclarationItemIdentifier = domain.DeclarationItemIdentifier.ToDto();
			if (domain.State != null)
				dto.State = domain.State.ToDto();
			if (domain.WarehouseValueCurrency != null)
				dto.WarehouseValueCurrency = domain.WarehouseValueCurrency.ToDto();
			if (domain.CdsDeclarationIdentifier != null)
				dto.CdsDeclarationIdentifier = domain.CdsDeclarationIdentifier.ToDto();
			if (domain.CdsDeclarationItemIdentifier != null)
				dto.CdsDeclarationItemIdentifier = domain.CdsDeclarationItemIdentifier.ToDto();

			return dto;
		}
	}
}
