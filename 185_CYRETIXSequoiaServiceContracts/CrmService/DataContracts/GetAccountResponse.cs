namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using ProtoBuf;

    /// <summary>
    /// Get Account service response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountResponse
    {
        /// <summary>
        /// Gets or sets the requested account.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto Account { get; set; }
    }
}
