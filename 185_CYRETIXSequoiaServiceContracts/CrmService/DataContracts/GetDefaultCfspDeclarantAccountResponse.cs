namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using ProtoBuf;

    /// <summary>
    /// Get default cfsp declarant account response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDefaultCfspDeclarantAccountResponse
    {
        /// <summary>
        /// Gets or sets the account for the associated default CFSP declarant.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto Account { get; set; }
    }
}
