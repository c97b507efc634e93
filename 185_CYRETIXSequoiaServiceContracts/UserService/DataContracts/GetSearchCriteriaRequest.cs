namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Runtime.Serialization;


    using ProtoBuf;

    /// <summary>
    /// Data contract for Get SearchCriteria Request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSearchCriteriaRequest
    {
        /// <summary>
        /// Gets or sets QueryDefinitionKey - Query definition key
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string QueryDefinitionKey { get; set; }

        /// <summary>
        /// Gets or sets UserId - User Id  
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid UserId { get; set; }
    }
}
