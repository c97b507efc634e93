namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetBadgeByNaturalKeyRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetBadgeByNaturalKeyRequest
    {
        /// <summary>
        /// Gets or sets Code - Code for the badge
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets Location - Location for the badge
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Location { get; set; }
    }
}
