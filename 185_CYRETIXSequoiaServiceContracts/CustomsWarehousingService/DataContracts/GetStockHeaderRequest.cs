/*
 * Request message that carries a stock header Guid at protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System;
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetStockHeaderRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid StockHeaderId { get; set; }
  }
}
