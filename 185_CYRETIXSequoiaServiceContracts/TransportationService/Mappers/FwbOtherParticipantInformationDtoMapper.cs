using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class FwbOtherParticipantInformationDtoMapper
    {
        public static IFwbOtherParticipantInformation ToDomain(this FwbOtherParticipantInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbOtherParticipantInformation>(dto.OtherParticipantInformationFwbDataId);
            domain.InjectFrom(dto);

            // Each code is converted independently, so one may be null while the other is mapped.
            // A null leaves the domain property as it was after the injection.
            if (dto.OfficeMessageAddressAirportCityCode != null)
                domain.OfficeMessageAddressAirportCityCode = dto.OfficeMessageAddressAirportCityCode.ToDomain(domainEntitiesProvider);

            if (dto.ParticipantIdentificationAirportCityCode != null)
                domain.ParticipantIdentificationAirportCityCode = dto.ParticipantIdentificationAirportCityCode.ToDomain(domainEntitiesProvider);

            return domain;
        }

        public static FwbOtherParticipantInformationDto ToDto(this IFwbOtherParticipantInformation domain)
        {
            var dto = new FwbOtherParticipantInformationDto();
            dto.InjectFrom(domain);
            dto.OtherParticipantInformationFwbDataId = domain.Id;

            if (domain.OfficeMessageAddressAirportCityCode != null)
                dto.OfficeMessageAddressAirportCityCode = domain.OfficeMessageAddressAirportCityCode.ToDto();

            if (domain.ParticipantIdentificationAirportCityCode != null)
                dto.ParticipantIdentificationAirportCityCode = domain.ParticipantIdentificationAirportCityCode.ToDto();

            return dto;
        }
    }
}
