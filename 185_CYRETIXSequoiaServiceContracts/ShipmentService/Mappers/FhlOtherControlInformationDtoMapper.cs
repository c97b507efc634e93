using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlOtherControlInformationDtoMapper 
    {
        public static IFhlOtherControlInformation ToDomain(this FhlOtherControlInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlOtherControlInformation>();

            domain.InjectFrom(dto);

            if (dto.RegulatoryControlInformation != null)
            {
                foreach (var item in dto.RegulatoryControlInformation)
                {
                    // Entries are added to the list already present on the provider-created
                    // entity, so that list must exist. A null DTO list leaves it exactly as
                    // created.
                    domain.RegulatoryControlInformation.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }
        public static FhlOtherControlInformationDto ToDto(this IFhlOtherControlInformation domain)
        {
            var dto = new FhlOtherControlInformationDto();

            dto.InjectFrom(domain);

            // Any only skips the loop for an empty list; in both cases the DTO's list stays as its
            // constructor left it.
            if (domain.RegulatoryControlInformation != null && domain.RegulatoryControlInformation.Any())
            {
                foreach (var item in domain.RegulatoryControlInformation)
                {
                    dto.RegulatoryControlInformation.Add(item.ToDto());
                }
            }

            return dto;
        }
    }
}
