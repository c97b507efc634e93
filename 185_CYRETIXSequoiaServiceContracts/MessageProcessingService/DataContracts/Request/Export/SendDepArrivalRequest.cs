using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of arriving a Dep declaration via the MessageProcessingService.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendDepArrivalRequest
    {
        /// <summary>
        /// Gets or sets the identifier of the Dep header.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }
    }
}
