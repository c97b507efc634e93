using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveConfigurationResponse
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveConfigurationResponse
  {
  }
}
