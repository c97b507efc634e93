namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetSessionTimeout Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSessionTimeoutResponse
    {
        /// <summary>
        /// Gets or sets Timeout - Timeout period in minutes
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public int Timeout { get; set; }
    }
}
