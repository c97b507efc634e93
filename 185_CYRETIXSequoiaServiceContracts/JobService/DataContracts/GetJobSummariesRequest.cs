/*
 * Request listing the identifiers of the jobs whose summaries are wanted, under protobuf tag 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetJobSummariesRequest
    {
        [DataMember, ProtoMember(10)]
        public IList<EntityIdentifierDto> JobIdentifiers { get; set; }

        /// <summary>
        /// An empty default list lets callers add identifiers directly, with no null check after
        /// construction.
        /// </summary>
        public GetJobSummariesRequest()
        {
            JobIdentifiers = new List<EntityIdentifierDto>();
        }
    }
}
