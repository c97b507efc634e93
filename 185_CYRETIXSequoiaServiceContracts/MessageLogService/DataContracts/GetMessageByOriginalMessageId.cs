using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract that expresses the response to a <see cref="GetMessageByOriginalMessageIdRequest"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageByOriginalMessageIdResponse
    {
        /// <summary>
        /// Gets or sets the Message Log.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public MessageLogDto MessageLog { get; set; }
    }

    /// <summary>
    /// Represents the data contract that expresses the message request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessageByOriginalMessageIdRequest
    {
        /// <summary>
        /// Gets or sets the original message id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string OriginalMessageId { get; set; }
    }
}
