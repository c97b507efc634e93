/*
 * Maps status lookups between dto and domain entity using ValueInjecter's name-matched copy. The
 * entity is built through the provider, seeded with the dto's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsStatusLookupDtoMapper
    {
        public static INctsStatusLookup ToDomain(this NctsStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var nctsStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<INctsStatusLookup>(dto.Id);
            nctsStatusLookup.InjectFrom(dto);

            return nctsStatusLookup;
        }

        public static NctsStatusLookupDto ToDto(this INctsStatusLookup domain)
        {
            var dto = new NctsStatusLookupDto();
            // Id is not assigned separately, so it reaches the dto only through this copy.
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
