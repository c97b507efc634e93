namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetBadgeByNaturalKeyResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetBadgeByNaturalKeyResponse
    {
        /// <summary>
        /// Gets or sets Badge - Badge
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public BadgeDto Badge { get; set; }
    }
}
