using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class StockRemovalStateLookupDtoMapper
    {
        public static IStockRemovalStateLookup ToDomain(this StockRemovalStateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IStockRemovalStateLookup domain = domainEntitiesProvider.CreateSequoiaEntity<IStockRemovalStateLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }

        public static StockRemovalStateLookupDto ToDto(this IStockRemovalStateLookup domain)
        {
            var dto = new StockRemovalStateLookupDto();

            dto.InjectFrom(domain);
            // Written after injection so the entity's Id is final.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
