/*
 * Request carrying the external job reference type DTO to save, its only field, at protobuf tag
 * 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SaveExternalJobReferenceTypeRequest
    {
        [DataMember, ProtoMember(10)]
        public ExternalJobReferenceTypeDto ExternalJobReferenceType { get; set; }
    }
}
