/*
 * Converts an accounting system data record into its service-contract DTO by copying matching
 * properties with ValueInjecter; unmatched DTO properties keep their defaults.
 */
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Configuration.JobCosting.Model
{
    public static class JobCostingAccountingSystemsExtensions
    {
        public static JobCostingAccountingSystemDto ToDto(this IJobCostingAccountingSystemsData data)
        {
            var dto = new JobCostingAccountingSystemDto();
            dto.InjectFrom(data);
            return dto;
        }
    }
}
