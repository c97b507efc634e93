/*
 * Response message that returns a stock record as StockHeader at tag 10; it is null unless the
 * sender sets it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;
  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class GetStockHeaderResponse
  {
    [DataMember]
    [ProtoMember(10)]
    public StockRecordDto StockHeader { get; set; }
  }
}
