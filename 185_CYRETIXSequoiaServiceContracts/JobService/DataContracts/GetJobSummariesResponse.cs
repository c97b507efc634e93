/*
 * Response listing job summary entries under protobuf tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetJobSummariesResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<JobSummaryDto> JobSummaries { get; set; }

        /// <summary>
        /// The list starts empty, so a request that matches nothing returns an empty collection
        /// when built this way.
        /// </summary>
        public GetJobSummariesResponse()
        {
            JobSummaries = new List<JobSummaryDto>();
        }
    }
}
