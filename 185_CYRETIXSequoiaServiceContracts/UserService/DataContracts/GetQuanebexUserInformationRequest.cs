namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
    using ProtoBuf;

    /// <summary>
    /// Data contract for QuanebexUser information by Id request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetQuanebexUserInformationRequest
    {
        /// <summary>
        /// Gets or sets UserId - User id
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }
    }
}
