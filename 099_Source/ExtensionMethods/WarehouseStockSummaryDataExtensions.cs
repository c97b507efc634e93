/*
 * Maps a warehouse stock summary record to WarehouseStockSummaryDto with ValueInjecter alone, so
 * only properties that match by name on both sides are filled.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    public static class WarehouseStockSummaryDataExtensions
    {
        public static WarehouseStockSummaryDto ToDto(this IWarehouseStockSummaryData stockSummaryData)
        {
            var dto = new WarehouseStockSummaryDto();
            dto.InjectFrom(stockSummaryData);
            return dto;
        }
    }
}
