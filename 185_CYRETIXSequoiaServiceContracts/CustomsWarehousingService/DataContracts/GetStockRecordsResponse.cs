/*
 * Response that holds a list of warehouse stock summaries; no constructor sets the list, so it
 * starts null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  public class GetStockRecordsResponse
  {
    public IList<WarehouseStockSummaryDto> WarehouseStockSummaryList { get; set; }
  }
}
