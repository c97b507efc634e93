using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents SaveCollectionNoteDetailsResponse
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveCollectionNoteDetailsResponse
  {
  }
}
