/*
 * Response carrying one chargeable volume object. Nothing initializes it, so it may be null.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetChargeableVolumeResponse
    {
        [DataMember, ProtoMember(10)]
        public ChargeableVolumeDto ChargeableVolume { get; set; }
    }
}
