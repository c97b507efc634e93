using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
    public static class DriverDetailSummaryDtoMapper
    {
        public static IDriverDetailSummary ToDomain(this DriverDetailSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDriverDetailSummary>(dto.DriverDetailSummaryId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static DriverDetailSummaryDto ToDto(this IDriverDetailSummary domain)
        {
            var dto = new DriverDetailSummaryDto();
            dto.InjectFrom(domain);
            // InjectFrom copies only same-named properties, so the entity's Id must be assigned to
            // DriverDetailSummaryId by hand.
            dto.DriverDetailSummaryId = domain.Id;
            return dto;
        }
    }
}
