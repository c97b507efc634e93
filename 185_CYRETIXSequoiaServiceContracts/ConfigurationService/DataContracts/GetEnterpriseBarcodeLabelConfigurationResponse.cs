using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the GetEnterpriseBarcodeLabelConfigurationResponse
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class GetEnterpriseBarcodeLabelConfigurationResponse
  {
    /// <summary>
    /// Gets or sets BarcodeLabelConfigurationDto
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public BarcodeLabelConfigurationDto Configuration { get; set; }
  }
}
