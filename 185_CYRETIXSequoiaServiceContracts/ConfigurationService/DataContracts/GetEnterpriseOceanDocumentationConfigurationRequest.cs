using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the GetEnterpriseOceanDocumentationConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class GetEnterpriseOceanDocumentationConfigurationRequest
  {
  }
}
