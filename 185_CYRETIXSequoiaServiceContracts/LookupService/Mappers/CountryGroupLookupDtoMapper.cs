/*
 * Maps country group lookups from the domain interface to the DTO and back, copying properties
 * that share a name and type through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CountryGroupLookupDtoMapper
    {
        public static CountryGroupLookupDto ToDto(this ICountryGroupLookup domain)
        {
            var ret = new CountryGroupLookupDto();
            ret.InjectFrom(domain);
            // Assigned after injection, so the DTO's Id always equals the domain Id whatever the
            // injection copied.
            ret.Id = domain.Id;
            return ret;
        }

        public static ICountryGroupLookup ToDomain(this CountryGroupLookupDto countryGroupLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created by the provider under the DTO's Id, then overwritten by matching DTO values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICountryGroupLookup>(countryGroupLookupDto.Id);
            domain.InjectFrom(countryGroupLookupDto);
            return domain;
        }
    }
}
