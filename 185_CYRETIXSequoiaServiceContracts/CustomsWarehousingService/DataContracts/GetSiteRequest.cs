/*
 * Request message that locates a site by its warehouse authorisation code and site short code, at
 * protobuf-net tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetSiteRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public string WarehouseAuthorisationCode { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public string SiteShortCode { get; set; }
  }
}
