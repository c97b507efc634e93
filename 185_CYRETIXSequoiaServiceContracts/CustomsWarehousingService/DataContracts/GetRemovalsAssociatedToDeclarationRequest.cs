/*
 * Request message that holds one entity identifier at protobuf-net tag 10, used to look up the
 * removals tied to a declaration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

#endregion

[ProtoContract]
[DataContract]
public class GetRemovalsAssociatedToDeclarationRequest
{
  #region Public Properties

  [DataMember]
  [ProtoMember(10)]
  public EntityIdentifierDto EntityIdentifier { get; set; }

  #endregion
}
}
