namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetOrganisation Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetOrganisationResponse
    {
        /// <summary>
        /// Gets or sets Organisation - OrganisationDto
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public OrganisationDto Organisation { get; set; }
    }
}
