/*
 * Converts a stock record event between its transfer object and its domain entity in both
 * directions. Flat fields are copied by name-matched injection, and the event type lookup,
 * currency and owner are converted separately only when present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockRecordEventDtoMapper
    {
        public static IStockRecordEvent ToDomain(this StockRecordEventDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // StockRecordEventId reaches the entity only as the provider argument. Unlike the
            // other mappers here, this method does not assign Id after injection.
            var stockRecordEvent = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordEvent>(dto.StockRecordEventId);

            stockRecordEvent.InjectFrom(dto);
            if (dto.StockRecordEventTypeLookup != null)
                stockRecordEvent.StockRecordEventTypeLookup = dto.StockRecordEventTypeLookup.ToDomain(domainEntitiesProvider);
            if (dto.Currency != null)
                stockRecordEvent.Currency = dto.Currency.ToDomain(domainEntitiesProvider);
            if (dto.Owner != null)
                stockRecordEvent.Owner = dto.Owner.ToDomain(domainEntitiesProvider);
            
            return stockRecordEvent;
        }

        public static StockRecordEventDto ToDto(this IStockRecordEvent domain)
        {
            var stockRecordEventDto = new StockRecordEventDto();

            stockRecordEventDto.InjectFrom(domain);
            if (domain.StockRecordEventTypeLookup != null)
                stockRecordEventDto.StockRecordEventTypeLookup = domain.StockRecordEventTypeLookup.ToDto();
            if (domain.Currency != null)
                stockRecordEventDto.Currency = domain.Currency.ToDto();
            if (domain.Owner != null)
                stockRecordEventDto.Owner = domain.Owner.ToDto();
            // The domain Id is copied out under the DTO's key name, because injection would not
            // map Id onto StockRecordEventId.
            stockRecordEventDto.StockRecordEventId = domain.Id;
            return stockRecordEventDto;
        }
    }
}
