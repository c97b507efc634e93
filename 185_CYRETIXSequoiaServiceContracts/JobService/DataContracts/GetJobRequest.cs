/*
 * Request identifying a job by a single Guid Id at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid Id { get; set; }
    }
}
