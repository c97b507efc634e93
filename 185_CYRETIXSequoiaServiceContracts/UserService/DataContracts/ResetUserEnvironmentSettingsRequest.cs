namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// A data contract for a ResetUserEnvironmentSettingsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ResetUserEnvironmentSettingsRequest
    {
        /// <summary>
        /// Gets or sets UserId - The user id to reset.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid UserId { get; set; }
    }
}
