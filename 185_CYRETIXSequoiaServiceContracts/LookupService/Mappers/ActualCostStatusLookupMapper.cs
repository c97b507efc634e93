using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ActualCostStatusLookupMapper
    {
        public static IActualCostStatusLookup ToDomain(this ActualCostStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity with dto.Id, so the id is in place before the copy. A
            // null dto throws here when Id is read.
            var actualCostStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<IActualCostStatusLookup>(dto.Id);
            actualCostStatusLookup.InjectFrom(dto);

            return actualCostStatusLookup;
        }

        public static ActualCostStatusLookupDto ToDto(this IActualCostStatusLookup domain)
        {
            var dto = new ActualCostStatusLookupDto();
            // Only properties whose names and types match on both sides are copied. No separate Id
            // assignment follows, so the dto gets Id only if this copy carries it.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
