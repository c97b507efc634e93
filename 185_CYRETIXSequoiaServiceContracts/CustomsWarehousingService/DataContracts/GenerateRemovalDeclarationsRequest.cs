/*
 * Request message that holds a list of removal metadata entries.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class GenerateRemovalDeclarationsRequest
  {
    /// <summary>
    /// The list starts empty, so a request built in code has a list to add to instead of null.
    /// </summary>
    public GenerateRemovalDeclarationsRequest()
    {
      RemovalMetaDataList = new List<RemovalMetaDataDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<RemovalMetaDataDto> RemovalMetaDataList { get; set; }
  }
}
