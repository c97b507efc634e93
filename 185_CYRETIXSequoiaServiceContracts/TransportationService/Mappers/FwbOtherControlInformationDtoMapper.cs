using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class FwbOtherControlInformationDtoMapper
    {
        public static IFwbOtherControlInformation ToDomain(this FwbOtherControlInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbOtherControlInformation>(dto.OtherControlInformationFwbDataId);
            domain.InjectFrom(dto);

            // Entries are appended, in DTO order, to the collection the domain entity already
            // holds. A null DTO collection adds nothing.
            if (dto.RegulatoryControlInformation != null)
            {
                foreach (var channel in dto.RegulatoryControlInformation)
                {
                    domain.RegulatoryControlInformation.Add(channel.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static FwbOtherControlInformationDto ToDto(this IFwbOtherControlInformation domain)
        {
            var dto = new FwbOtherControlInformationDto();
            dto.InjectFrom(domain);
            dto.OtherControlInformationFwbDataId = domain.Id;

            // Null and empty collections are both skipped. Otherwise each converted entry is added
            // to the list on the new DTO.
            if (domain.RegulatoryControlInformation != null && domain.RegulatoryControlInformation.Any())
            {
                foreach (var channel in domain.RegulatoryControlInformation)
                {
                    dto.RegulatoryControlInformation.Add(channel.ToDto());
                }
            }

            return dto;
        }
    }
}
