/*
 * Response message that returns a list of customs warehouse sites.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using ProtoBuf;
  using ConfigurationService.Dto;

  [DataContract]
  [ProtoContract]
  public class GetAllSitesForWarehouseAuthorisationResponse
  {
    /// <summary>
    /// The list begins empty, so a reply built with no sites holds zero items instead of null.
    /// </summary>
    public GetAllSitesForWarehouseAuthorisationResponse()
    {
      Sites = new List<CustomsWarehouseSiteDto>();
    }

    [DataMember]
    [ProtoMember(10)]
    public IList<CustomsWarehouseSiteDto> Sites { get; set; }
  }
}
