namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for User information by name response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUserInformationByNameResponse
    {
        /// <summary>
        /// Gets or sets UserInformation - User information
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public UserInformationDto UserInformation { get; set; }
    }
}
