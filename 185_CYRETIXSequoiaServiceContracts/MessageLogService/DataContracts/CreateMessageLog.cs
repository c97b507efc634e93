using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract expressing a request to create a <see cref="MessageLogDto"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateMessageLogRequest
    {
        /// <summary>
        /// Gets or sets the message request information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }

    /// <summary>
    /// Represents the data contract expressing the response to a <see cref="CreateMessageLogRequest"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateMessageLogResponse
    {
        /// <summary>
        /// Gets or sets the message information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }
}
