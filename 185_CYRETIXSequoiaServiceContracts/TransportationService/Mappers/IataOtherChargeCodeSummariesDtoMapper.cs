/*
 * Maps other-charge summaries between IataOtherChargeSummaryDto and IIataOtherChargeCodeSummary,
 * injecting matching properties in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class IataOtherChargeCodeSummariesDtoMapper
    {
        public static IIataOtherChargeCodeSummary ToDomain(this IataOtherChargeSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The summary DTO keys on IataOtherChargeCodeMaintenanceId, which is used here as the
            // entity id and is filled from domain.Id in ToDto.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIataOtherChargeCodeSummary>(dto.IataOtherChargeCodeMaintenanceId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static IataOtherChargeSummaryDto ToDto(this IIataOtherChargeCodeSummary domain)
        {
            var dto = new IataOtherChargeSummaryDto();
            dto.InjectFrom(domain);
            dto.IataOtherChargeCodeMaintenanceId = domain.Id;
            return dto;
        }
    }
}
