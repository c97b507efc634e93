using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The get is airline export fallback enabled response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIsAirlineExportFallbackEnabledResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets whether airline export fallback enabled
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool IsAirlineExportFallbackEnabled { get; set; }
    }
}
