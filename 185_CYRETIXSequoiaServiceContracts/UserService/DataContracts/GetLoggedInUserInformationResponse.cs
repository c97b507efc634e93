using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto;

    /// <summary>
    /// Data Contract that defines a response for the Logged in users
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetLoggedInUserInformationResponse
    {
        /// <summary>
        /// Gets or sets the LoggedInUsers - The list of current sesions for loggedin users
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<LoggedInUserDto> LoggedInUsers { get; set; }

        /// <summary>
        /// Gets or sets the max consurrent users.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int MaxConcurrentUsers { get; set; }
    }
}
