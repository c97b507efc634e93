namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a GetJobCostingRoleInformationResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetJobCostingRoleInformationResponse
    {
        /// <summary>
        /// Gets or sets JobCostingRoleInformation
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public JobCostingRoleInformationDto JobCostingRoleInformation { get; set; }
    }
}
