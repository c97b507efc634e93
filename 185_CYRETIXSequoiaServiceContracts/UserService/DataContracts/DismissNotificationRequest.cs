namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    /// <summary>
    /// A data contract for a DismissNotificationRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DismissNotificationRequest
    {
        /// <summary>
        /// Gets or sets UserIdentifierList - The users for whom the notification is dismissed.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public System.Collections.Generic.List<EntityIdentifierDto> UserIdentifierList { get; set; }

        /// <summary>
        /// Gets or sets ConversationId - The conversation Id that identifies the notification to be dismissed.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid ConversationId { get; set; }
    }
}
