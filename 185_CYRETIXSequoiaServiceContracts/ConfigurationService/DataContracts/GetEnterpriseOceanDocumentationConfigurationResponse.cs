using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the GetEnterpriseOceanDocumentationConfigurationResponse
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class GetEnterpriseOceanDocumentationConfigurationResponse
  {
    /// <summary>
    /// Gets or sets EnterpriseOceanDocumentationConfigurationDto
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public EnterpriseOceanDocumentationConfigurationDto Configuration { get; set; }
  }
}
