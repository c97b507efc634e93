/*
 * Response listing job references as strings. The constructor starts the list empty, so an empty
 * result needs no null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetJobsContainingUcnResponse
    {
        public GetJobsContainingUcnResponse()
        {
            JobReferences = new List<string>();
        }

        [ProtoMember(10)]
        [DataMember]
        public IList<string> JobReferences { get; set; }
    }
}
