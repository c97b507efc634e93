/*
 * Translates FWB status lookups to and from their DTO; the domain object comes from the entities
 * provider and values move by ValueInjecter's name-and-type matching.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class FwbStatusLookupDtoMapper
    {
        public static IFwbStatusLookup ToDomain(this FwbStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity for dto.Id first, then the injection copies matching
            // properties.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbStatusLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static FwbStatusLookupDto ToDto(this IFwbStatusLookup domainObject)
        {
            var result = new FwbStatusLookupDto();
            // Injection is the only copy step here, so no field is set by hand.
            result.InjectFrom(domainObject);
            return result;
        }
    }
}
