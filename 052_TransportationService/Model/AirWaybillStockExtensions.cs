/*
 * Converts air waybill stock data into the list item DTO.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    internal static class AirWaybillStockExtensions
    {
        internal static AirWaybillStockListItemDto ToDto(this IAirWaybillStockData dataObject)
        {
            var dto = new AirWaybillStockListItemDto();
            // Injection copies only properties whose names and types match, so the id, whose name
            // differs, is set by hand afterwards.
            dto.InjectFrom(dataObject);
            dto.AirWaybillStockListItemId = dataObject.AirWaybillStockId;
            // Joins prefix and number with a hyphen and replaces any injected value, so prefix
            // "123" and number "45678901" give "123-45678901".
            dto.AirWaybill = string.Format("{0}-{1}", dataObject.AirWaybillPrefix, dataObject.AirWaybill);
            return dto;
        }
    }
}
