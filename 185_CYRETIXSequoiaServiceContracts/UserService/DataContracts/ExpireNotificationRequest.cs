namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;
    
    /// <summary>
    /// Data contract for expire notification request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ExpireNotificationRequest
    {
        /// <summary>
        /// Gets or sets ConversationId - The conversation Id that is used to uniquely identify the notification that needs to be expired
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid ConversationId { get; set; }
    }
}
