/*
 * Request message that carries one stock record Guid at protobuf-net tag 10 for a stock header
 * deletion.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;
  using System;

  [DataContract]
  [ProtoContract]
  public class DeleteStockHeaderRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public Guid StockRecordId { get; set; }
  }
}
