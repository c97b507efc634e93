/*
 * Request message that carries a warehouse authorisation code string at protobuf-net tag 10; the
 * code is null if unset.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetAllSitesForWarehouseAuthorisationRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public string WarehouseAuthorisationCode { get; set; }
  }
}
