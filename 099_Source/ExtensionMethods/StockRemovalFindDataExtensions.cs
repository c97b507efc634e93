/*
 * Maps a stock removal search result into StockRemovalFindDto by name-matching copy, then sets
 * StockRemovalId from RemovalId because the two names differ.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    public static class StockRemovalFindDataExtensions
    {
        public static StockRemovalFindDto ToDto(this IStockRemovalFindData data)
        {
            var dto = new StockRemovalFindDto();
            dto.InjectFrom(data);
            dto.StockRemovalId = data.RemovalId;
            return dto;
        }
    }
}
