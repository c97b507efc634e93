namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for responding to a request to retrieve a list of document certificate authorisation additional references.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCrmDocumentsForPartiesResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrmDocumentsForPartiesResponse"/> class. 
        /// </summary>
        public GetCrmDocumentsForPartiesResponse()
        {
            this.CrmCdsDocumentCertificateAuthorisationAdditionalReferences = new List<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto>();
        }

        /// <summary>
        /// Gets or sets the additional references matching the supplied criteria.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto> CrmCdsDocumentCertificateAuthorisationAdditionalReferences { get; set; }
    }
}
