/*
 * Response message that returns stock record items as a list.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class GetAvailableStockItemsResponse
  {
    /// <summary>
    /// The list is created empty, so code that builds this reply can add items without first
    /// checking for null.
    /// </summary>
    public GetAvailableStockItemsResponse()
    {
      StockItems = new List<StockRecordItemDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<StockRecordItemDto> StockItems { get; set; }
  }
}
