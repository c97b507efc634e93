namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;
    
    /// <summary>
    /// Data contract for get notifications request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetNotificationsRequest
    {
        /// <summary>
        /// Gets or sets UserIdentifier - The identifier to get notifications
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto UserIdentifier { get; set; }
    }
}
