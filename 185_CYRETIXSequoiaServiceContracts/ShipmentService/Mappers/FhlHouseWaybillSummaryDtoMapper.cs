/*
 * Copies an FHL house waybill summary between the DTO and the domain entity using InjectFrom
 * alone. Only properties with matching names and types cross over, no nested objects are
 * converted, and the entity is created without an explicit Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlHouseWaybillSummaryDtoMapper
    {
        public static IFhlHouseWaybillSummary ToDomain(this FhlHouseWaybillSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlHouseWaybillSummary>();

            domain.InjectFrom(dto);

            return domain;

        }
        public static FhlHouseWaybillSummaryDto ToDto(this IFhlHouseWaybillSummary domain)
        {
            var dto = new FhlHouseWaybillSummaryDto();

            dto.InjectFrom(domain);

            return dto;
        }
    }
}
