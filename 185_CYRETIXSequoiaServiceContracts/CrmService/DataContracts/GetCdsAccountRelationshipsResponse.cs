namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract defining the GetCdsAccountRelationship response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsAccountRelationshipsResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCdsAccountRelationshipsResponse"/> class.
        /// </summary>
        public GetCdsAccountRelationshipsResponse()
        {
            this.AccountRelationships = new List<CdsAccountRelationshipDto>();
        }

        /// <summary>
        /// Gets or sets the Account Relationship.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsAccountRelationshipDto> AccountRelationships { get; set; }
    }
}
