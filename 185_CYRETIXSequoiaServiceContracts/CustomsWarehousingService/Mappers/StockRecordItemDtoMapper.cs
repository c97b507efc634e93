using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
	public static class StockRecordItemDtoMapper
	{

		public static IStockRecordItem ToDomain(this StockRecordItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The provider builds the concrete entity behind the interface, given the DTO's key.
			IStockRecordItem domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordItem>(dto.StockItemId);
			// InjectFrom copies only properties whose names and types match, so the nested objects
			// and lists are mapped explicitly below.
			domain.InjectFrom(dto);
			// Id has no same-named DTO property, so it is assigned after the bulk copy.
			domain.Id = dto.StockItemId;

			if (dto.AssociatedStockItemDto != null)
			{
				domain.AssociatedStockItem = dto.AssociatedStockItemDto.ToDomain(domainEntitiesProvider);
			}

			// A null collection on the DTO is skipped. Each child is added to the entity's own
			// collection, so that collection must already exist when the entity is created.
			if (dto.StockItemDocuments != null)
			{
				foreach (var dtoStockItemDocument in dto.StockItemDocuments)
				{
					var stockItemDocument = dtoStockItemDocument.ToDomain(domainEntitiesProvider);
					// Parent is set on every child so each one points back to the item that owns
					// it. ToDto does not carry this link.
					stockItemDocument.Parent = domain;
					domain.StockItemDocuments.Add(stockItemDocument);
				}
			}

			if (dto.StockItemAiStatements != null)
			{
				foreach (var dtoStockItemAiStatement in dto.StockItemAiStatements)
				{
					var stockItemAiStatement = dtoStockItemAiStatement.ToDomain(domainEntitiesProvider);
					stockItemAiStatement.Parent = domain;
					domain.StockItemAiStatements.Add(stockItemAiStatement);
				}
			}

			if (dto.StockRemovals != null)
			{
				foreach (var dtoStockRemoval in dto.StockRemovals)
				{
					var stockRemoval = dtoStockRemoval.ToDomain(domainEntitiesProvider);
					stockRemoval.Parent = domain;
					domain.StockRemovals.Add(stockRemoval);
				}
			}

			if (dto.StockEvents != null)
			{
				foreach (var dtoStockEvent in dto.StockEvents)
				{
					var stockEvent = dtoStockEvent.ToDomain(domainEntitiesProvider);
					stockEvent.Parent = domain;
					domain.StockEvents.Add(stockEvent);
				}
			}

			// Owner also gets a back reference to this item, while Depositor and the lookup codes
			// below do not.
			if (dto.Owner != null)
			{
				domain.Owner = dto.Owner.ToDomain(domainEntitiesProvider);
				domain.Owner.Parent = domain;
			}
			// Each lookup reference is converted only when present, so a null on the DTO leaves
			// the entity's property untouched.
			if (dto.Depositor != null)
				domain.Depositor = dto.Depositor.ToDomain(domainEntitiesProvider);
			if (dto.Currency != null)
				domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider);
			if (dto.DispatchCountry != null)
				domain.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
			if (dto.OriginCountry != null)
				domain.OriginCountry = dto.OriginCountry.ToDomain(domainEntitiesProvider);
			if (dto.PreferenceCode != null)
				domain.PreferenceCode = dto.PreferenceCode.ToDomain(domainEntitiesProvider);
			if (dto.ValuationMethodCode != null)
				domain.ValuationMethodCode = dto.ValuationMethodCode.ToDomain(domainEntitiesProvider);
			if (dto.ValuationAdjustmentCode != null)
				domain.ValuationAdjustmentCode = dto.ValuationAdjustmentCode.ToDomain(domainEntitiesProvider);
			if (dto.VatRate != null)
				domain.VatRate = dto.VatRate.ToDomain(domainEntitiesProvider);

			return domain;
		}


		public static StockRecordItemDto ToDto(this IStockRecordItem domain)
		{
			var dto = new StockRecordItemDto();
			dto.InjectFrom(domain);

			// These loops have no null guard, so every domain collection must be non-null, and
			// each target list on a new DTO must already exist.
			foreach (var domainStockItemDocument in domain.StockItemDocuments)
			{
				var dtoStockItemDocument = domainStockItemDocument.ToDto();
				dto.StockItemDocuments.Add(dtoStockItemDocument);
			}

			foreach (var domainStockItemAiStatement in domain.StockItemAiStatements)
			{
				var dtoStockItemAiStatement = domainStockItemAiStatement.ToDto();
				dto.StockItemAiStatements.Add(dtoStockItemAiStatement);
			}


			foreach (var domainStockRemoval in domain.StockRemovals)
			{
				var dtoStockRemoval = domainStockRemoval.ToDto();
				dto.StockRemovals.Add(dtoStockRemoval);
			}

			foreach (var domainStockEvent in domain.StockEvents)
			{
				var dtoStockEvent = domainStockEvent.ToDto();
				dto.StockEvents.Add(dtoStockEvent);
			}

			if (domain.Owner != null)
				dto.Owner = domain.Owner.ToDto();
			if (domain.Depositor != null)
				dto.Depositor = domain.Depositor.ToDto();
			if (domain.Currency != null)
				dto.Currency = domain.Currency.ToDto();
			if (domain.DispatchCountry != null)
				dto.DispatchCountry = domain.DispatchCountry.ToDto();
			if (domain.OriginCountry != null)
				dto.OriginCountry = domain.OriginCountry.ToDto();
			if (domain.PreferenceCode != null)
				dto.PreferenceCode = domain.PreferenceCode.ToDto();
			if (domain.ValuationMethodCode != null)
				dto.ValuationMethodCode = domain.ValuationMethodCode.ToDto();
			if (domain.ValuationAdjustmentCode != null)
				dto.ValuationAdjustmentCode = domain.ValuationAdjustmentCode.ToDto();
			if (domain.VatRate != null)
				dto.VatRate = domain.VatRate.ToDto();

			if (domain.AssociatedStockItem != null)
			{
				dto.AssociatedStockItemDto = domain.AssociatedStockItem.ToDto();
			}

			// Set last, because InjectFrom cannot map Id onto the differently named StockItemId.
			dto.StockItemId = domain.Id;

			return dto;
		}
	}
}
