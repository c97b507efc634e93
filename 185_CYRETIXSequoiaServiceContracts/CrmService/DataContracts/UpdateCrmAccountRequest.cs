namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using ProtoBuf;

    /// <summary>
    /// Update account request data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateCrmAccountRequest
    {
        /// <summary>
        /// Gets or sets the account record carried by the request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto Account { get; set; }
    }
}
