using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers
{
    public static class ScheduledReportColumnDtoMapper
    {
        public static IScheduledReportColumn ToDomain(this ScheduledReportColumnDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var scheduledReportColumn = domainEntitiesProvider.CreateSequoiaEntity<IScheduledReportColumn>(dto.ScheduledReportColumnId);

            scheduledReportColumn.InjectFrom(dto);

            return scheduledReportColumn;
        }

        public static ScheduledReportColumnDto ToDto(this IScheduledReportColumn domain)
        {
            var dto = new ScheduledReportColumnDto();

            dto.InjectFrom(domain);
            // Written after InjectFrom, so this value wins over anything the copy set.
            dto.ScheduledReportColumnId = domain.Id;

            return dto;
        }
    }
}
