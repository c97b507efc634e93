using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers
{
    /// <summary>
    /// Mapper to map AirCarrier DTO to AirCarrier Domain and vice versa.
    /// </summary>
    public static class AirCarrierDtoMapper
    {
        public static IAirCarrier ToDomain(this AirCarrierDto airCarrierDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            //Create a new domain AirCarrier
            IAirCarrier domainAirCarrier = domainEntitiesProvider.CreateSequoiaEntity<IAirCarrier>(airCarrierDto.AirCarrierID);

            //Inject all that are not specified here
            domainAirCarrier.InjectFrom(airCarrierDto);

            //Let's map Country 
            if (airCarrierDto.Country != null)
            {
                domainAirCarrier.Country = CountryDtoMapper.ToDomain(airCarrierDto.Country, domainEntitiesProvider);
            }

            return domainAirCarrier;
        }

        public static AirCarrierDto ToDto(this IAirCarrier airCarrier)
        {
            //create a new DTO
            var airCarrierDto = new AirCarrierDto();

            //Inject everything that is not defined above in this method
            airCarrierDto.InjectFrom(airCarrier);

            if (airCarrier.Country != null)
            {
                airCarrierDto.Country = CountryDtoMapper.ToDto(airCarrier.Country);
            }

            return airCarrierDto;
        }
    }
}
