/*
 * Request identifying the job header whose chargeable volume is requested, under protobuf tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetChargeableVolumeRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto JobHeader { get; set; }
    }
}
