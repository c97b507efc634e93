using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class StockRecordEventTypeLookupDtoMapper
    {
        public static IStockRecordEventTypeLookup ToDomain(this StockRecordEventTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IStockRecordEventTypeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordEventTypeLookup>(dto.StockRecordEventTypeLookupId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static StockRecordEventTypeLookupDto ToDto(this IStockRecordEventTypeLookup domain)
        {
            var dto = new StockRecordEventTypeLookupDto();

            dto.InjectFrom(domain);
            // Injection matches by name, so it does not pair Id with StockRecordEventTypeLookupId;
            // this assignment carries the key.
            dto.StockRecordEventTypeLookupId = domain.Id;

            return dto;
        }
    }
}
