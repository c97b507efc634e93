using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;
    /// <summary>
    /// A data contract for a ProcessNotificationRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ProcessNotificationRequest
    {
        /// <summary>
        /// Gets or sets Notification - The notification detail to be processed
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public ToastNotificationDto Notification { get; set; }

        /// <summary>
        /// Gets or sets UsersToNotify - The list of users that will be updated with the notifications detail 
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public List<EntityIdentifierDto> UsersToNotify {get; set;}
    }
}
