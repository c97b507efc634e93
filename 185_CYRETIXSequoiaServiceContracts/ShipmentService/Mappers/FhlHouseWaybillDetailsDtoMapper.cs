/*
 * Converts FHL house waybill details between the DTO and the domain entity. InjectFrom carries the
 * flat values. The summary child goes through its own mapper, and each regulatory control entry is
 * converted and appended one by one. Both directions mirror each other and skip any null child.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlHouseWaybillDetailsDtoMapper 
    {
        public static IFhlHouseWaybillDetails ToDomain(this FhlHouseWaybillDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlHouseWaybillDetails>();

            domain.InjectFrom(dto);
            if (dto.HouseWaybillSummaryData != null)
            {
                domain.HouseWaybillSummaryData = dto.HouseWaybillSummaryData.ToDomain(domainEntitiesProvider);
            }

            // The null-conditional check passes only when both OtherControlInformationData and its
            // RegulatoryControlInformation list exist on the DTO. If either is null, no container
            // is created on the entity.
            if (dto.OtherControlInformationData?.RegulatoryControlInformation != null)
            {
                // The provider-created entity may have no container yet, so one is made before
                // entries are appended. An existing container is reused and its list extended.
                if (domain.OtherControlInformationData == null)
                {
                    domain.OtherControlInformationData = domainEntitiesProvider.CreateSequoiaEntity<IFhlOtherControlInformation>();
                }
                foreach (var fhlRegulatoryControlInformationDto in dto.OtherControlInformationData.RegulatoryControlInformation)
                {
                    domain.OtherControlInformationData.RegulatoryControlInformation.Add(fhlRegulatoryControlInformationDto.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }
        public static FhlHouseWaybillDetailsDto ToDto(this IFhlHouseWaybillDetails domain)
        {
            var dto = new FhlHouseWaybillDetailsDto();

            dto.InjectFrom(domain);
            if (domain.HouseWaybillSummaryData != null)
            {
                dto.HouseWaybillSummaryData = domain.HouseWaybillSummaryData.ToDto();
            }

            if (domain.OtherControlInformationData?.RegulatoryControlInformation != null)
            {
                // A freshly built DTO may lack the container, so one is created. Entries are then
                // appended to the list that the new FhlOtherControlInformationDto exposes, which
                // must already exist.
                if (dto.OtherControlInformationData == null)
                {
                    dto.OtherControlInformationData = new FhlOtherControlInformationDto();
                }
                foreach (var fhlRegulatoryControlInformation in domain.OtherControlInformationData?.RegulatoryControlInformation)
                {
                    dto.OtherControlInformationData.RegulatoryControlInformation.Add(fhlRegulatoryControlInformation.ToDto());
                }
            }


            return dto;
        }
    }
}
