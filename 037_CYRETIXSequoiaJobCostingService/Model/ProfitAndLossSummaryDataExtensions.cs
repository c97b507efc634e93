/*
 * Converts profit and loss summary data into its service DTO in one call.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public static class ProfitAndLossSummaryDataExtensions
    {
        public static ProfitAndLossSummaryDto ToDto(this IProfitAndLossSummaryData data)
        {
            var dto = new ProfitAndLossSummaryDto();
            // InjectFrom copies each property whose name and type match; DTO properties without a
            // match keep their defaults.
            dto.InjectFrom(data);
            return dto;
        }
    }
}
