/*
 * Request message that carries a stock reference number string at protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetStockRecordRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public string StockReferenceNumber { get; set; }
  }
}
