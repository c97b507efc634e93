namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Transport Contract for responding to a request to retrieve a list of document certificate authorisation and additional references
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse"/> class. 
        /// </summary>
        public GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse()
        {
            this.DocumentCertificateAuthorisationAdditionalReferences = new List<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto>();
        }

        /// <summary>
        /// Gets or sets the AdditionalReference records matching the query conditions.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDto> DocumentCertificateAuthorisationAdditionalReferences { get; set; }
    }
}
