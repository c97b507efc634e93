namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;


    using ProtoBuf;

    /// <summary>
    /// Data contract for get User information by Id request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUserInformationByIdRequest
    {
        /// <summary>
        /// Gets or sets UserId - User id
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }
    }
}
