using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveEnterpriseBarcodeLabelConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveEnterpriseBarcodeLabelConfigurationRequest
  {
    /// <summary>
    /// Gets or sets Configuration
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public BarcodeLabelConfigurationDto Configuration { get; set; }
  }
}
