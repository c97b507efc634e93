/*
 * Response message with no members, so it returns no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class DeleteStockHeaderResponse
  {
  }
}
