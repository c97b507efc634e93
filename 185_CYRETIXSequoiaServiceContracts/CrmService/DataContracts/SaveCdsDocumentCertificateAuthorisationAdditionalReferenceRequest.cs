namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;
    
    /// <summary>
    /// Data contract defining a request to save an AdditionalReference record for an account.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest"/> class.
        /// </summary>
        public SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest()
        {
            this.DocumentCertificateAuthorisationAdditionalReferences = new List<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto>();
        }

        /// <summary>
        /// Gets or sets the identifier of the account to save the document certificate authorisation additional reference record against.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the document certificate authorisation additional references to save.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public IList<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto> DocumentCertificateAuthorisationAdditionalReferences { get; set; }
    }
}
