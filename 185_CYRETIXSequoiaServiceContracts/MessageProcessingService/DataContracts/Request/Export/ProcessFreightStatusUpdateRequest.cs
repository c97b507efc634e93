using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of receiving a FSU.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ProcessFreightStatusUpdateRequest
    {
        /// <summary>
        /// Gets or sets the message log identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto MessageLogIdentifier { get; set; }
    }
}
