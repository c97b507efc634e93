/*
 * Converts arrival status lookups between dto and domain entity by name-matched property copy
 * through ValueInjecter. The provider creates the entity from the dto's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsArrivalStatusLookupDtoMapper
    {
        public static INctsArrivalStatusLookup ToDomain(this NctsArrivalStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var nctsArrivalStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<INctsArrivalStatusLookup>(dto.Id);
            // Copies dto properties with the same name and type onto the new entity.
            nctsArrivalStatusLookup.InjectFrom(dto);

            return nctsArrivalStatusLookup;
        }

        public static NctsArrivalStatusLookupDto ToDto(this INctsArrivalStatusLookup domain)
        {
            var dto = new NctsArrivalStatusLookupDto();
            // No Id assignment follows, so the dto's Id depends entirely on this copy.
            dto.InjectFrom(domain);

            return dto;
        }
    }
}
