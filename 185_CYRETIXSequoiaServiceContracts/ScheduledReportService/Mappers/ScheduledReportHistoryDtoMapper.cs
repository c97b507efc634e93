/*
 * Converts report history records between ScheduledReportHistoryDto and IScheduledReportHistory.
 * Matching properties are copied with ValueInjecter, and the identifier is mapped between
 * ScheduledReportHistoryId and the entity's Id in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Mappers
{
    public static class ScheduledReportHistoryDtoMapper
    {
        public static IScheduledReportHistory ToDomain(this ScheduledReportHistoryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var scheduledReportHistory = domainEntitiesProvider.CreateSequoiaEntity<IScheduledReportHistory>(dto.ScheduledReportHistoryId);

            scheduledReportHistory.InjectFrom(dto);

            return scheduledReportHistory;
        }

        public static ScheduledReportHistoryDto ToDto(this IScheduledReportHistory domain)
        {
            var dto = new ScheduledReportHistoryDto();

            dto.InjectFrom(domain);
            // Set after InjectFrom so the property copy cannot overwrite it.
            dto.ScheduledReportHistoryId = domain.Id;

            return dto;
        }
    }
}
