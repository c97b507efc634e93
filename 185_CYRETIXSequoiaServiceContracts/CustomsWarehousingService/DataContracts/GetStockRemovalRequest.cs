/*
 * Request message that carries one entity identifier at protobuf-net tag 10 to fetch a stock
 * removal.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

  [DataContract]
  [ProtoContract]
  public class GetStockRemovalRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public EntityIdentifierDto EntityIdentifier { get; set; }
  }
}
