namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining the result from a request to save an AdditionalReference record for an account.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse
    {
    }
}
