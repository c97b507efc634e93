using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class JobReportDtoMapper
    {
        public static IJobReport ToDomain(this JobReportDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IJobReport jobReport = domainEntitiesProvider.CreateSequoiaEntity<IJobReport>();
            // Id is set before InjectFrom, so a same-named, same-typed Id on the DTO would
            // overwrite it.
            jobReport.Id = dto.JobHeaderId;
            jobReport.InjectFrom(dto);
            return jobReport;
        }

        public static JobReportDto ToDto(this IJobReport domain)
        {
            JobReportDto dto = new JobReportDto();
            dto.InjectFrom(domain);
            dto.JobHeaderId = domain.Id;
            return dto;
        }
    }
}
