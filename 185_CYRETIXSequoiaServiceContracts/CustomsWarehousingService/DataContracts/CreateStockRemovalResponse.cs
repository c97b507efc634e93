/*
 * Response message that returns a stock removal together with a stock record item; neither
 * property is initialised, so either is null unless set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class CreateStockRemovalResponse
  {
    [DataMember]
    [ProtoMember(10)]
    public StockRemovalDto StockRemoval { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public StockRecordItemDto StockItem { get; set; }
  }
}
