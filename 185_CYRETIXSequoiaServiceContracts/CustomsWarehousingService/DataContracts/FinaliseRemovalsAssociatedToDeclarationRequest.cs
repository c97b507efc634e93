/*
 * Request message that gives an entity identifier and a finalised time; FinalisedTime is a
 * non-nullable DateTime, so if unset it holds DateTime.MinValue.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

  [DataContract]
  [ProtoContract]
  public class FinaliseRemovalsAssociatedToDeclarationRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public EntityIdentifierDto EntityIdentifier { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public DateTime FinalisedTime { get; set; }
  }
}
