namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using ProtoBuf;

    /// <summary>
    /// The Account record stored in the CRM system.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateAccountResponse
    {
        /// <summary>
        /// Gets or sets the customer account record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto AccountRecord { get; set; }
    }
}
