using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    public static class CrmEmailReportDtoMapper
    {
        public static ICrmEmailReport ToDomain(this CrmEmailReportDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider
                .CreateSequoiaEntity<ICrmEmailReport>(dto.CrmEmailReportId);

            domain.InjectFrom(dto);

            // A null list on the DTO adds nothing and leaves the entity's collection as the
            // provider created it.
            if (dto.AssociatedReports != null)
            {
                foreach (var reportTypeDto in dto.AssociatedReports)
                {
                    domain.AssociatedReports.Add(reportTypeDto.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CrmEmailReportDto ToDto(this ICrmEmailReport domain)
        {
            var dto = new CrmEmailReportDto();

            dto.InjectFrom(domain);

            dto.CrmEmailReportId = domain.Id;

            // A null or empty list of associated reports adds nothing to the DTO.
            if (domain.AssociatedReports != null && domain.AssociatedReports.Any())
            {
                foreach (var reportType in domain.AssociatedReports)
                {
                    dto.AssociatedReports.Add(reportType.ToDto());
                }
            }

            return dto;
        }
    }
}
