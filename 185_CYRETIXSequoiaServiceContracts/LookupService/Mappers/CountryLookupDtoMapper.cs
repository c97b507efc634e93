using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CountryLookupDtoMapper
    {
        public static ICountryLookup ToDomain(this CountryLookupDto countryLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id goes to the provider at creation, before any other value is copied.
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<ICountryLookup>(countryLookupDto.Id);

            sequoiaEntity.InjectFrom(countryLookupDto);

            return sequoiaEntity;
        }

        public static CountryLookupDto ToDto(this ICountryLookup domain)
        {
            var dto = new CountryLookupDto();

            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            return dto;
        }
    }
}
