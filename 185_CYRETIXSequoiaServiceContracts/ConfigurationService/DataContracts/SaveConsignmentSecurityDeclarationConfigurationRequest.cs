using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveConsignmentSecurityDeclarationConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveConsignmentSecurityDeclarationConfigurationRequest
  {
    /// <summary>
    /// Gets or sets ConsignmentSecurityDeclarationConfigurationDto
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public ConsignmentSecurityDeclarationConfigurationDto ConsignmentSecurityDeclarationConfiguration { get; set; }
  }
}
