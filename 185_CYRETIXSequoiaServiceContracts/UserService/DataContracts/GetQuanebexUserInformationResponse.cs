namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for QUANEBEX User information response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetQuanebexUserInformationResponse
    {
        /// <summary>
        /// Gets or sets QuanebexUserInformation - QUANEBEX User information
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public QuanebexUserInformationDto QuanebexUserInformation { get; set; }
    }
}
