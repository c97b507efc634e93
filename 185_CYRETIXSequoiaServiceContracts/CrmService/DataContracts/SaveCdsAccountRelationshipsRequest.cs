namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining request to save a new account relationship.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsAccountRelationshipsRequest
    {
        /// <summary>
        /// Constructor to initialise collections.
        /// </summary>
        public SaveCdsAccountRelationshipsRequest()
        {
            this.AccountRelationships = new List<CdsAccountRelationshipDto>();
        }

        /// <summary>
        /// Gets or sets the account identifier containing the relationships.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the collection of cds account relationships.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<CdsAccountRelationshipDto> AccountRelationships { get; set; }
    }
}
