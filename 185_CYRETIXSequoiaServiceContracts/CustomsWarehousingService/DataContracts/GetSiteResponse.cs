/*
 * Response message that returns one customs warehouse site, written at protobuf-net tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ConfigurationService.Dto;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetSiteResponse
  {
    [DataMember]
    [ProtoMember(10)]
    public CustomsWarehouseSiteDto WarehouseSite { get; set; }
  }
}
