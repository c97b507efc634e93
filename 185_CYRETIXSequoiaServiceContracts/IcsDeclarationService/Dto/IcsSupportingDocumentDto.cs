namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
    using ProtoBuf;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the outward ICS declaration supporting document.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class IcsSupportingDocumentDto
    {
        /// <summary>
        /// Gets or sets the reference number for the document, e.g. "ZBA9 5359 971"
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the type code for the document. e.g. "PC179" which represents a "Commercial Documents- Internal procedures"
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string Type { get; set; }
    }
}
