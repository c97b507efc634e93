/*
 * Response message that reports, as an int, how many stock removals were processed; the count is 0
 * if never set.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GenerateRemovalDeclarationsResponse
  {
    [DataMember]
    [ProtoMember(10)]
    public int StockRemovalsProcessed { get; set; }
  }
}
