/*
 * Response returning one job header DTO at protobuf tag 10, readable by both serializers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobResponse
    {
        [DataMember, ProtoMember(10)]
        public JobHeaderDto JobHeader { get; set; }
    }
}
