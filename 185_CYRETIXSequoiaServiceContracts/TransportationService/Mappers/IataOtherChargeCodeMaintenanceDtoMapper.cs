/*
 * Moves IATA other-charge-code maintenance records between DTO and domain. The provider creates
 * the entity with IataOtherChargeCodeMaintenanceId and InjectFrom copies the rest; going back, a
 * new DTO is injected and its key is taken from domain.Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class IataOtherChargeCodeMaintenanceDtoMapper
    {
        public static IIataOtherChargeCodeMaintenance ToDomain(this IataOtherChargeCodeMaintenanceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIataOtherChargeCodeMaintenance>(dto.IataOtherChargeCodeMaintenanceId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static IataOtherChargeCodeMaintenanceDto ToDto(this IIataOtherChargeCodeMaintenance domain)
        {
            var dto = new IataOtherChargeCodeMaintenanceDto();
            dto.InjectFrom(domain);
            dto.IataOtherChargeCodeMaintenanceId = domain.Id;
            return dto;
        }
    }
}
