using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  /// <summary>
  /// Represents the SaveEnterpriseConfigurationRequest
  /// </summary>
  [DataContract]
  [ProtoContract]
  public class SaveEnterpriseConfigurationRequest
  {
    /// <summary>
    /// Gets or sets Shipment Enterprise Configuration Dto
    /// </summary>
    [DataMember]
    [ProtoMember(10)]
    public ShipmentEnterpriseConfigurationDto ShipmentEnterpriseConfigurationDto { get; set; }
  }
}
