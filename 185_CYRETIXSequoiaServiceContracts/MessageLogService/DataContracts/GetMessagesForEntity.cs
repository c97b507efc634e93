using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts
{
    /// <summary>
    /// Represents the data contract that expresses the request to retrieve an collection of message log data by entity identifier.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessagesForEntityRequest
    {
        /// <summary>
        /// Gets or sets the entity identifier of a business entity with which the messages are related.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto RelatedEntityIdentifier { get; set; }
    }

    /// <summary>
    /// Represents the data contract that expresses the response to a <see cref="GetMessagesForEntityRequest"/>.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetMessagesForEntityResponse
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="GetMessagesForEntityResponse"/> class..
        /// </summary>
        public GetMessagesForEntityResponse()
        {
            Messages = new List<MessageLogDto>();
        }

        /// <summary>
        /// Gets or sets the message log data.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<MessageLogDto> Messages { get; set; }
    }
}
