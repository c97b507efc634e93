/*
 * Response listing job external reference DTOs at protobuf tag 10; no constructor creates the
 * list, so it is null until assigned.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobExternalReferenceResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<JobExternalReferenceDto> JobExternalReferences { get; set; }
    }
}
