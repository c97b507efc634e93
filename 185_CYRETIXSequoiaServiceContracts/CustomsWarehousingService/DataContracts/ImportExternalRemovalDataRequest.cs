/*
 * Request message for importing external removal data. It names a depositor and a site by entity
 * identifier and gives a file name and a translator name as strings, at protobuf-net tags 10 to
 * 40.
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
public class ImportExternalRemovalDataRequest
{
  #region Public Properties

  [DataMember]
  [ProtoMember(10)]
  public EntityIdentifierDto DepositorIdentifier { get; set; }

  [DataMember]
  [ProtoMember(20)]
  public EntityIdentifierDto SiteIdentifier { get; set; }

  [DataMember]
  [ProtoMember(30)]
  public string FileName { get; set; }

  [DataMember]
  [ProtoMember(40)]
  public string TranslatorName { get; set; }

  #endregion
}
}
