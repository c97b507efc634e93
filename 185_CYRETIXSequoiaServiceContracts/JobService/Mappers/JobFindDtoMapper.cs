using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class JobFindDtoMapper
    {
        public static IJobFind ToDomain(this JobFindDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IJobFind jobFind = domainEntitiesProvider.CreateSequoiaEntity<IJobFind>(dto.JobHeaderId);
            jobFind.InjectFrom(dto);
            return jobFind;
        }

        public static JobFindDto ToDto(this IJobFind domain)
        {
            JobFindDto dto = new JobFindDto();
            // The DTO is new, so any property with no match on the entity keeps its default value.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
