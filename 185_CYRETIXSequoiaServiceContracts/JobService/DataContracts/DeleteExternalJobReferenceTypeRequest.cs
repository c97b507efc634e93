/*
 * Request naming the external reference to delete through an entity identifier DTO, its only
 * field, at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class DeleteExternalJobReferenceTypeRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto ExternalReferenceToDelete { get; set; }
    }
}
