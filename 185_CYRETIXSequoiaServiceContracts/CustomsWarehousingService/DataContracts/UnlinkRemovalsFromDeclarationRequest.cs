namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Represents a request to unlink all removals linked to the given declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UnlinkRemovalsFromDeclarationRequest
    {
        /// <summary>
        /// Gets or sets a value containing the identifier of the declaration to be unlinked.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
