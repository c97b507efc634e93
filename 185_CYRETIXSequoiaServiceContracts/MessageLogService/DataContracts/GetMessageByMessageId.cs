using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract that expresses the request to retrieve a message by its message id.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageByMessageIdRequest
    {
        /// <summary>
        /// Gets or sets the message Id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string MessageId { get; set; }
    }

    /// <summary>
    /// Represents the data contract that expresses the response to a <see cref="GetMessageByMessageIdRequest"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageByMessageIdResponse
    {
        /// <summary>
        /// Gets or sets the Message Log.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }
}
