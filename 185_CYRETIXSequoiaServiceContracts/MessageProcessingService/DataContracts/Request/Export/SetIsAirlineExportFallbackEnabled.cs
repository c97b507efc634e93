using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of sending to the service.IsAirlineExportFallbackEnabled.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SetIsAirlineExportFallbackEnabledRequest
    {
        /// <summary>
        /// Gets or sets the IsAirlineExportFallbackEnabled flag..
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool IsAirlineExportFallbackEnabled { get; set; }
    }
}
