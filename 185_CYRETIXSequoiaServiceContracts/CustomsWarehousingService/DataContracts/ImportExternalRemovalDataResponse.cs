/*
 * Response message that returns the entity identifier of the imported external removal data, at
 * protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

using ProtoBuf;

#endregion

[DataContract]
[ProtoContract]
public class ImportExternalRemovalDataResponse
{
  #region Public Properties

  [DataMember]
  [ProtoMember(10)]
  public EntityIdentifierDto ExternalRemovalDataIdentifier { get; set; }

  #endregion
}
}
