namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Create account request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateAccountRequest
    {
        /// <summary>
        /// Gets or sets the customer account record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto AccountRecord { get; set; }
    }
}
