/*
 * Converts one FWB regulatory control entry between DTO and domain form. Each direction creates
 * the target and copies matching properties with ValueInjecter. The identifier moves through
 * RegulatoryControlInformationId, and the Country reference is converted when present.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class FwbRegulatoryControlInformationDtoMapper
    {
        public static IFwbRegulatoryControlInformation ToDomain(this FwbRegulatoryControlInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>(dto.RegulatoryControlInformationId);
            domain.InjectFrom(dto);

            // Country needs its own conversion because injection skips properties whose types
            // differ. A null Country is skipped, so the domain value stays as created.
            if (dto.Country != null)

                domain.Country = dto.Country.ToDomain(domainEntitiesProvider);

            return domain;
        }

        public static FwbRegulatoryControlInformationDto ToDto(this IFwbRegulatoryControlInformation domain)
        {
            var dto = new FwbRegulatoryControlInformationDto();
            dto.InjectFrom(domain);
            dto.RegulatoryControlInformationId = domain.Id;

            if (domain.Country != null)

                dto.Country = domain.Country.ToDto();

            return dto;
        }
    }
}
