/*
 * Response message that returns one stock record at protobuf-net tag 10; it is null unless set,
 * because the property has no initialiser.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

#endregion

[ProtoContract]
[DataContract]
public class GetRemovalsAssociatedToDeclarationResponse
{
  #region Public Properties

  [ProtoMember(10)]
  [DataMember]
  public StockRecordDto StockRecord { get; set; }

  #endregion
}
}
