namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetAllUsers Response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAllUsersResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAllUsersResponse"/> class.
        /// </summary>
        public GetAllUsersResponse()
        {
            this.UserDetails = new List<UserInformationDto>();
        }

        /// <summary>
        /// Gets or sets UserDetails - User details
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<UserInformationDto> UserDetails { get; set; }
    }
}
