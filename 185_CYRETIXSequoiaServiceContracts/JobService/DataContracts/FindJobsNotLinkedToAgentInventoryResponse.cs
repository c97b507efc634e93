/*
 * Response wrapping one result object for the search for jobs not linked to agent inventory.
 * Nothing initializes it, so it may be null.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class FindJobsNotLinkedToAgentInventoryResponse
    {
        [ProtoMember(10)]
        [DataMember]
        public FindJobsNotLinkedToAgentInventoryResultDto Result { get; set; }
    }
}
