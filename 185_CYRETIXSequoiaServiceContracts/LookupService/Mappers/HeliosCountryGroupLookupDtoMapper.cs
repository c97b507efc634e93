/*
 * Converts country group lookups between dto and domain entity in both directions using
 * ValueInjecter, which copies properties whose names and types match. The provider creates the
 * domain side keyed on the dto's Id. The dto side gets Id set explicitly after the copy.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class HeliosCountryGroupLookupDtoMapper
    {
        public static IHeliosCountryGroupLookup ToDomain(this HeliosCountryGroupLookupDto countryGroupLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var countryGroupLookup = domainEntitiesProvider.CreateSequoiaEntity<IHeliosCountryGroupLookup>(countryGroupLookupDto.Id);
            // Overwrites the fresh entity's matching properties with the dto's values.
            countryGroupLookup.InjectFrom(countryGroupLookupDto);

            return countryGroupLookup;
        }

        public static HeliosCountryGroupLookupDto ToDto(this IHeliosCountryGroupLookup domain)
        {
            var dto = new HeliosCountryGroupLookupDto();
            dto.InjectFrom(domain);
            // Guarantees the dto's Id equals domain.Id even if the bulk copy skipped it.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
