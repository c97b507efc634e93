/*
 * Copies an FHL master air waybill consignment between the DTO and the domain entity using
 * InjectFrom only. Properties are matched by name and type, nested objects are not converted, and
 * the entity is created without an explicit Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers
{
    public static class FhlMasterAirWaybillConsignmentDtoMapper 
    {
        public static IFhlMasterAirWaybillConsignment ToDomain(this FhlMasterAirWaybillConsignmentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IFhlMasterAirWaybillConsignment>();

            domain.InjectFrom(dto);

            return domain;

        }
        public static FhlMasterAirWaybillConsignmentDto ToDto(this IFhlMasterAirWaybillConsignment domain)
        {
            var dto = new FhlMasterAirWaybillConsignmentDto();

           dto.InjectFrom(domain);

           return dto;
        }
    }
}
