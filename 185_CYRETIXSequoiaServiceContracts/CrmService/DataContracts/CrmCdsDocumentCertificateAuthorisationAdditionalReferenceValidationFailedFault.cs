namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    /// <summary>
    /// Contract for providing information on AdditionalReference validation failures.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault"/> class.
        /// </summary>
        public CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault()
        {
            this.ValidationErrors = new List<string>();
        }

        /// <summary>
        /// Gets or sets the ValidationErrors.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }
    }
}
