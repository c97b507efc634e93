/*
 * Request message that carries a stock lot number string, marked for protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  public class GetStockRecordItemRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public string StockLotNumber { get; set; }
  }
}
