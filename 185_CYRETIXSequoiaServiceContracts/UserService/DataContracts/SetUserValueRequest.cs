using System;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Data contract for SetUserValue Request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SetUserValueRequest
    {
        /// <summary>
        /// Gets or sets UserId - The user id to update
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets Key - Key to update
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets Value - Value to update
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Value { get; set; }

    }
}
