/*
 * Pairs a document type with its reference for an item's produced documents, both free strings
 * with no validation here.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDocumentDto
    {
        [DataMember]
        [ProtoMember(100)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Reference { get; set; }
    }
}
