using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveEnterpriseOceanDocumentationConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveEnterpriseOceanDocumentationConfigurationRequest
  {
    /// <summary>
    /// Gets or sets Configuration
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public EnterpriseOceanDocumentationConfigurationDto Configuration { get; set; }
  }
}
