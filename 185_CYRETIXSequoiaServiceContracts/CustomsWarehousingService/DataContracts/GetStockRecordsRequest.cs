/*
 * Request message that pairs a query with an int Key, marked for protobuf-net tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

  public class GetStockRecordsRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public SequoiaQueryDto SequoiaQuery { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public int Key { get; set; }
  }
}
