/*
 * Response message that returns a single stock record item; it is null until set, since the
 * property starts uninitialised.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;
  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class GetStockEventResponse
  {
    [DataMember]
    [ProtoMember(10)]
    public StockRecordItemDto StockRecordItem { get; set; }
  }
}
