namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;
    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for requesting AI statements from the crm database.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmAiStatementsRequest
    {
        /// <summary>
        /// Gets or sets the short code of the account for whom the AI statements are required.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string ShortCode { get; set; }
    }
}
