/*
 * Request message that names the stock removal to delete by an entity identifier, which
 * protobuf-net reads at tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

using ProtoBuf;

#endregion

[ProtoContract]
[DataContract]
public class DeleteRemovalRequest
{
  #region Public Properties

  [ProtoMember(10)]
  [DataMember]
  public EntityIdentifierDto StockRemovalIdentifier { get; set; }

  #endregion
}
}
