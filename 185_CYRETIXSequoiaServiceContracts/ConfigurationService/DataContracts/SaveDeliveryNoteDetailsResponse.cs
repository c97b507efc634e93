using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents SaveDeliveryNoteDetailsResponse
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveDeliveryNoteDetailsResponse
  {
  }
}
