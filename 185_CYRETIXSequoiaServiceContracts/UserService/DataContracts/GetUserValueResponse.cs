namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for GetUserValue Response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUserValueResponse
    {
        /// <summary>
        /// Gets or sets Value - The value retrieved for the key
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Value { get; set; }
    }
}
