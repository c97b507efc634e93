/*
 * Request message that pairs a stock record event with an int stock item number; both serializers
 * read it, with protobuf-net using tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;

  [DataContract]
  [ProtoContract]
  public class CreateStockAdjustmentRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public StockRecordEventDto StockRecordEvent { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public int StockItemNumber { get; set; }
  }
}
