namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using global::ProtoBuf;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    /// <summary>
    /// Get CdsAccountRelationship request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsAccountRelationshipsRequest
    {
        /// <summary>
        /// Gets or sets the EntityIdentifier identifying the account to return.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }
    }
}
