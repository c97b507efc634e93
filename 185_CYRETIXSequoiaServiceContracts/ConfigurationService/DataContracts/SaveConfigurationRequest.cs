using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveConfigurationRequest
  {
    /// <summary>
    /// Gets or sets Consolidation Configuration
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public ConsolidationConfigurationDto ConsolidationConfiguration { get; set; }
  }
}
