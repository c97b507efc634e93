/*
 * Request message that names a depositor and a site by entity identifier, at protobuf-net tags 10
 * and 20; both are null unless set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;
  using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

  [DataContract]
  [ProtoContract]
  public class GetProductCodesRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public EntityIdentifierDto Depositor { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public EntityIdentifierDto Site { get; set; }
  }
}
