using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers
{
    public static class ScheduledReportDtoMapper
    {
        public static IScheduledReport ToDomain(this ScheduledReportDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var scheduledReport = domainEntitiesProvider.CreateSequoiaEntity<IScheduledReport>(dto.ScheduledReportId);

            scheduledReport.InjectFrom(dto);

            // A null column list on the DTO adds nothing. The entity's SelectedColumns collection
            // must already exist, since items are appended to it rather than assigned.
            if (dto.SelectedColumns != null)
            {
                foreach (var selectedColumn in dto.SelectedColumns)
                {
                    scheduledReport.SelectedColumns.Add(selectedColumn.ToDomain(domainEntitiesProvider));
                }
            }

            // When the DTO value is null this step is skipped, leaving whatever value the created
            // entity already holds.
            if (dto.SearchCriteriaUserIdentifier != null)
            {
                scheduledReport.SearchCriteriaUserIdentifier = dto.SearchCriteriaUserIdentifier.ToDomain(domainEntitiesProvider);
            }

            return scheduledReport;
        }

        public static ScheduledReportDto ToDto(this IScheduledReport domain)
        {
            var dto = new ScheduledReportDto();

            dto.InjectFrom(domain);
            dto.ScheduledReportId = domain.Id;

            if (domain.SelectedColumns != null && domain.SelectedColumns.Any())
            {
                foreach (var selectedColumn in domain.SelectedColumns)
                {
                    // Relies on a new ScheduledReportDto having a non-null SelectedColumns list to
                    // append to.
                    dto.SelectedColumns.Add(selectedColumn.ToDto());
                }
            }

            if (domain.SearchCriteriaUserIdentifier != null)
            {                
                dto.SearchCriteriaUserIdentifier = domain.SearchCriteriaUserIdentifier.ToDto();
            }

            return dto;
        }
    }
}
