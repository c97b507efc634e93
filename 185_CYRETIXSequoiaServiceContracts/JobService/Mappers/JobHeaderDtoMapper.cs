/*
 * Maps job headers between JobHeaderDto and IJobHeader. The DTO's key JobHeaderId corresponds to
 * the entity's Id, which a name-matching copy cannot link, so both directions assign it after
 * InjectFrom.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class JobHeaderDtoMapper
    {
        public static IJobHeader ToDomain(this JobHeaderDto jobHeaderDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IJobHeader jobHeader = domainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderDto.JobHeaderId);
            jobHeader.InjectFrom(jobHeaderDto);
            // Set after InjectFrom so the DTO's JobHeaderId is the final Id.
            jobHeader.Id = jobHeaderDto.JobHeaderId;

            return jobHeader;
        }

        public static JobHeaderDto ToDto(this IJobHeader jobHeader)
        {
            JobHeaderDto dto = new JobHeaderDto();
            dto.InjectFrom(jobHeader);
            dto.JobHeaderId = jobHeader.Id;            
            return dto;
        }
    }
}
