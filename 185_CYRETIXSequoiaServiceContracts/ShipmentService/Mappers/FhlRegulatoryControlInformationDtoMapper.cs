/*
 * Converts FHL regulatory control information between the DTO and the domain entity. Flat values
 * go through InjectFrom. The Country child is converted with the LookupService mappers, whose
 * namespace is imported here, and it stays null on the target when the source has none.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlRegulatoryControlInformationDtoMapper 
    {
        public static IFhlRegulatoryControlInformation ToDomain(this FhlRegulatoryControlInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlRegulatoryControlInformation>();

            domain.InjectFrom(dto);

            if (dto.Country != null)
            {
                domain.Country = dto.Country.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static FhlRegulatoryControlInformationDto ToDto(this IFhlRegulatoryControlInformation domain)
        {
            var dto = new FhlRegulatoryControlInformationDto();

            dto.InjectFrom(domain);

            if (domain.Country != null)
            {
                dto.Country = domain.Country.ToDto();
            }

            return dto;
        }
    }
}
