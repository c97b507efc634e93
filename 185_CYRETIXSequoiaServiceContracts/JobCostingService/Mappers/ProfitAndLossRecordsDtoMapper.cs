using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class ProfitAndLossRecordsDtoMapper
    {
        /// <summary>
        /// Converts a job costing header dto to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"> </param>
        /// <returns>The domain layer object</returns>
        public static IProfitAndLossSummary ToDomain(this ProfitAndLossSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IProfitAndLossSummary>(dto.JobCostingHeaderId);
            domain.InjectFrom(dto);
            domain.Id = dto.JobCostingHeaderId;
            
            return domain;
        }

        /// <summary>
        /// Converts a job costing header domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static ProfitAndLossSummaryDto ToDto(this IProfitAndLossSummary domain)
        {
            var dto = new ProfitAndLossSummaryDto();
            dto.InjectFrom(domain);
            dto.JobCostingHeaderId = domain.Id;
            
            return dto;
        }
    }
}
