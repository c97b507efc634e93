/*
 * Response message that holds product codes as a list.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using ProtoBuf;
  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class GetProductCodesResponse
  {
    /// <summary>
    /// The list starts empty so the sender can append codes, and a reply built here with no codes
    /// carries an empty list instead of null.
    /// </summary>
    public GetProductCodesResponse()
    {
      ProductCodes = new List<StockItemProductCodeDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<StockItemProductCodeDto> ProductCodes { get; set; }
  }
}
