using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
    /// <summary>
    /// Represents Set Is Airline Export Fallback Enabled request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SetIsAirlineExportFallbackEnabledRequest
    {
        /// <summary>
        /// Gets or sets Is Airline Export Fallback Enabled
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool IsAirlineExportFallbackEnabled { get; set; }
    }
}
