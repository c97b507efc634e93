namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
    using System;
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// The save ICS declaration request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the ICS declaration.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IcsDeclarationDto IcsDeclaration { get; set; }
    }

    /// <summary>
    /// The save ICS declaration response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveIcsDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the ICS declaration entity identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationEntityIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? ModifiedOn { get; set; }
    }
}
