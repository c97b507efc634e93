namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using ProtoBuf;

    /// <summary>
    /// The create ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the ICS declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto IcsDeclaration { get; set; }

        /// <summary>
        /// Gets or sets the associated Cds declaration identifiers..
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public List<EntityIdentifierDto> AssociatedCdsDeclarationIdentifiers { get; set; }
    }

    /// <summary>
    /// The create ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateIcsDeclarationResponse
    {
    }
}
