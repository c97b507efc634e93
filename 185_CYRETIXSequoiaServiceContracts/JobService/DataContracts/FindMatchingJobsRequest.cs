/*
 * Request pairing a query DTO (tag 10) with an optional LatestCreatedOn date (tag 20); because the
 * date is nullable, it can be left unset.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class FindMatchingJobsRequest
    {
        [DataMember, ProtoMember(10)]
        public SequoiaQueryDto Query { get; set; }

        [DataMember, ProtoMember(20)]
        public DateTime? LatestCreatedOn { get; set; }
    }
}
