namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetJobCostingRoleInformationRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetJobCostingRoleInformationRequest
    {
        /// <summary>
        /// Gets or sets UserIdentifier - EntityIdentifier for a user
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto UserIdentifier { get; set; }
    }
}
