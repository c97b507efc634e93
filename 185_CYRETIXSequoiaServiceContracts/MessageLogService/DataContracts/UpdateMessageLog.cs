using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract expressing a request to update a <see cref="MessageLogDto"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateMessageLogRequest
    {
        /// <summary>
        /// Gets or sets the message request information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }

    /// <summary>
    /// Represents the data contract expressing the response to a <see cref="UpdateMessageLogRequest"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateMessageLogResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether the message log was saved.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public bool Saved { get; set; }
    }
}
