namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetEnterpriseSite Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEnterpriseSiteResponse
    {
        /// <summary>
        /// Gets or sets EnterpriseSite - EnterpriseSiteDto
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EnterpriseSiteDto EnterpriseSite { get; set; }
    }
}
