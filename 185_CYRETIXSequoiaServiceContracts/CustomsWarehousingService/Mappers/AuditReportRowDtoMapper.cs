/*
 * Converts audit report rows between DTO and domain entity by copying matching properties with
 * ValueInjecter in each direction, with no identifier or nested object handled separately.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class AuditReportRowDtoMapper
    {
        public static IAuditReportRow ToDomain(this AuditReportRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No identifier is passed to the provider, so the entity gets only what InjectFrom
            // copies.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAuditReportRow>();
            entity.InjectFrom(dto);
            return entity;
        }

        public static AuditReportRowDto ToDto(this IAuditReportRow domain)
        {
            var dto = new AuditReportRowDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
