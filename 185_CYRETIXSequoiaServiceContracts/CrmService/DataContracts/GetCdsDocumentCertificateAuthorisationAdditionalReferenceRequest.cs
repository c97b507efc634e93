namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using global::ProtoBuf;
    
    /// <summary>
    /// Data contract defining a request to retrieve AdditonalReference records for a given account.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest
    {
        /// <summary>
        /// Gets or sets the identifier of the account to retrieve AdditionalReference records for.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto AccountIdentifier { get; set; }
    }
}
