namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for get notifications response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetNotificationsResponse
    {
        /// <summary>
        /// Gets or sets ToastNotificationsList - The list of notifications containing information for dispalying toasts that belong to an identified user
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<ToastNotificationDto> ToastNotificationsList { get; set; }
    }
}
