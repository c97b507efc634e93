using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto
{
    /// <summary>
    /// Represents the state information of a Message.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class MessageLogDto
    {
        /// <summary>
        /// Gets or sets the message log identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int MessageId { get; set; }

        /// <summary>
        /// Gets or sets the original message identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string OriginalMessageId { get; set; }

        /// <summary>
        /// Gets or sets the message direction.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Direction { get; set; }

        /// <summary>
        /// Gets or sets the gateway.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or sets the process URI.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string ProcessUri { get; set; }

        /// <summary>
        /// Gets or sets the message type.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets the message recipient.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string Recipient { get; set; }

        /// <summary>
        /// Gets or sets the message sender.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public string Sender { get; set; }

        /// <summary>
        /// Gets or sets the content of the message.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the message character set.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string CharacterSet { get; set; }

        /// <summary>
        /// Gets or sets the user identifier for processing the message.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public Guid? UserId { get; set; }
        
        /// <summary>
        /// Gets or sets the business entity identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public Guid? EntityId { get; set; }

        /// <summary>
        /// Gets or sets the type of the entity to which this message relates.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public string EntityType { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the workflow instance to which the message is associated.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public Guid? WorkflowInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the name of the state the message was in when saved.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the message created on date.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the message Last Modified date.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the message sent date.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public DateTime? SentOn { get; set; }
    }
}
