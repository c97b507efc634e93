/*
 * Request message that looks up a stock item by its lot number string.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetStockItemRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public string StockLotNumber { get; set; }
  }
}
