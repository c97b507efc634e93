namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using ProtoBuf;

    /// <summary>
    /// Get primary cds declarant response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetPrimaryCdsDeclarantResponse
    {
        /// <summary>
        /// Gets or sets the account for the associated primary declarant.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AccountDto Account { get; set; }
    }
}
