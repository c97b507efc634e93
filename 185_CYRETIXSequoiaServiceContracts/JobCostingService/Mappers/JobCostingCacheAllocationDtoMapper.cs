using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class JobCostingCacheAllocationDtoMapper
    {
        /// <summary>
        /// Converts a Job Costing Header Cache Allocation dto to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"> </param>
        /// <returns>The domain layer object</returns>
        public static IJobCostingCacheAllocation ToDomain(this JobCostingCacheAllocationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingCacheAllocation>(dto.JobCostingCacheAllocationId);

            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// Converts a Job Costing Header Cache Allocation domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static JobCostingCacheAllocationDto ToDto(this IJobCostingCacheAllocation domain)
        {
            var dto = new JobCostingCacheAllocationDto();
            dto.InjectFrom(domain);

            dto.JobCostingCacheAllocationId = domain.Id;
            return dto;
        }
    }
}
