using System;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Data contract for GetUserValue Request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUserValueRequest
    {
        /// <summary>
        /// Gets or sets UserId - The user id to get
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets Key - Key to retrieve
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Key { get; set; }

    }
}
