using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract that expresses the request to retrieve a message.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageRequest
    {
        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto MessageIdentifier { get; set; }
    }

    /// <summary>
    /// Represents the data contract that expresses the response containing the message.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageResponse
    {
        /// <summary>
        /// Gets or sets the message log.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }
}
