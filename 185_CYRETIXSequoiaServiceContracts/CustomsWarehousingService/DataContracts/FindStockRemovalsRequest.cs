/*
 * Request message that pairs a query with an int Key, which protobuf-net writes at tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

  [DataContract]
  [ProtoContract]
  public class FindStockRemovalsRequest
  {
    [DataMember]
    [ProtoMember(10)]
    public SequoiaQueryDto Query { get; set; }

    [DataMember]
    [ProtoMember(20)]
    public int Key { get; set; }
  }
}
