/*
 * Request message that carries the entity identifier of a stock record event, written at
 * protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;
  using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

  [DataContract]
  [ProtoContract]
  public class GetStockEventRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public EntityIdentifierDto StockRecordEventIdentifier { get; set; }
  }
}
