/*
 * Paged query request: a query description, under protobuf tag 10, plus the page number to fetch,
 * under tag 20.
 */
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class FindJobsNotLinkedToAgentInventoryRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// As an int, the page number reads as 0 when it is not sent.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public int NextPage { get; set; }
    }
}
