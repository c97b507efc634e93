/*
 * Request identifying one job by an entity identifier DTO, its only field, at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetDeclarationsLinkedToJobRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
