/*
 * Response message that holds the list of stock removal find results.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class FindStockRemovalsResponse
  {
    /// <summary>
    /// The list starts empty so results can be added; protobuf-net runs this constructor and adds
    /// the items it reads into this list.
    /// </summary>
    public FindStockRemovalsResponse()
    {
      FindResults = new List<StockRemovalFindDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<StockRemovalFindDto> FindResults { get; set; }
  }
}
