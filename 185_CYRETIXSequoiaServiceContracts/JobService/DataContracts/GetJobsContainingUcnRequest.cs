/*
 * Request carrying a unique consignment number as a plain string, under protobuf tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetJobsContainingUcnRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public string UniqueConsignmentNumber { get; set; }
    }
}
