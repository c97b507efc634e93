using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers
{
    /// <summary>
    /// Mapper to map Country DTO to Country Domain and vice versa.
    /// </summary>
    public static class CountryDtoMapper
    {
        public static ICountry ToDomain(this CountryDto countryDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICountry domainCountry = domainEntitiesProvider.CreateSequoiaEntity<ICountry>(countryDto.CountryID);

            //Inject all that are not specified here
            domainCountry.InjectFrom(countryDto);

            return domainCountry;
        }

        public static CountryDto ToDto(this ICountry country)
        {
            //create a new DTO
            var countryDto = new CountryDto();

            //Inject everything into the new DTO
            countryDto.InjectFrom(country);

            return countryDto;
        }
    }
}
