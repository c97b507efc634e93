/*
 * Request pairing a job costing header identifier, under tag 10, with a job task completed flag,
 * under tag 20; an omitted flag reads as false.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UpdateJobCostingJobTaskCompletedStateRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto JobCostingHeaderIdentifier { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public bool JobTaskCompletedState { get; set; }
    }
}
