/*
 * Request carrying one job header DTO at protobuf tag 10, serializable by both DataContract and
 * protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CreateJobRequest
    {
        [DataMember, ProtoMember(10)]
        public JobHeaderDto JobHeader { get; set; }
    }
}
