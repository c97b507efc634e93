namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetAllExportDeclarationBadgesForUserRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAllExportDeclarationBadgesForUserRequest
    {
        /// <summary>
        /// Gets or sets UserIdentifier - EntityIdentifier for a user
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto UserIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeCdsDirectBadges
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool IncludeCdsDirectBadges { get; set; }
    }
}
