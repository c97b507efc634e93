/*
 * Turns a guarantee summary data record into its DTO by copying matching properties, then setting
 * the DTO id from the movement id.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    internal static class CtGuaranteeDataExtensions
    {
        internal static CtGuaranteeSummaryDto ToDto(this ICtGuaranteeSummaryData data)
        {
            var dto = new CtGuaranteeSummaryDto();

            dto.InjectFrom(data);
            // Set after InjectFrom so the convention copy cannot overwrite it; the summary is
            // keyed by its movement.
            dto.CtGuaranteeSummaryId = data.NctsMovementId;

            return dto;
        }
    }
}
