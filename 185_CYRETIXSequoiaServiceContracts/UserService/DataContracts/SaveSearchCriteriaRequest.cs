namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;

    using ProtoBuf;

    /// <summary>
    /// Data contract for Save SearchCriteria Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveSearchCriteriaRequest
    {
        /// <summary>
        /// Gets or sets QueryDefinitionKey - Query definition key
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string QueryDefinitionKey { get; set; }

        /// <summary>
        /// Gets or sets Criteria Name - User defined name
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string CriteriaName { get; set; }

        /// <summary>
        /// Gets or sets Criteria - SearchCriteriaDto
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public SearchCriteriaDto Criteria { get; set; }
    }
}
