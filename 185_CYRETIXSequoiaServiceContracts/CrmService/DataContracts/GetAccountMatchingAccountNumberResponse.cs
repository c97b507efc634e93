namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetAccountMatchingAccountNumber response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountMatchingAccountNumberResponse
    {
        /// <summary>
        /// Gets or sets the requested account.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto Account { get; set; }
    }
}
