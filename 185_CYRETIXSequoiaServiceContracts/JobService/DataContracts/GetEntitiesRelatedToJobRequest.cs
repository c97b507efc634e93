/*
 * Request that can identify a job in two ways: by entity identifier (tag 10) and by a reference
 * string (tag 20). Either may be sent or left null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetEntitiesRelatedToJobRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }

        [DataMember, ProtoMember(20)]
        public string JobReference { get; set; }
    }
}
