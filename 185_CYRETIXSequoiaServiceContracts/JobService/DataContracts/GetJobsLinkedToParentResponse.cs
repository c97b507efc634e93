/*
 * Response listing job header entries linked to a parent. The constructor starts the list empty,
 * but the data contract serializer does not run it during deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetJobsLinkedToParentResponse
    {
        
        public GetJobsLinkedToParentResponse()
        {
            AssociatedJobs = new List<JobHeaderDto>();
        }

        [ProtoMember(10)]
        [DataMember]
        public IList<JobHeaderDto> AssociatedJobs { get; set; }
    }
}
