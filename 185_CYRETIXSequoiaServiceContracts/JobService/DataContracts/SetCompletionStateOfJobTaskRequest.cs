/*
 * Request setting a job task's completion flag for the associated entity; an omitted IsCompleted
 * reads as false.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class SetCompletionStateOfJobTaskRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto AssociatedEntity { get; set; }

        [DataMember, ProtoMember(20)]
        public bool IsCompleted { get; set; }
    }
}
