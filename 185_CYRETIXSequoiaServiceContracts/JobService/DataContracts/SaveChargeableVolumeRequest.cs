/*
 * Request carrying the whole chargeable volume object to save, under tag 10, rather than a bare
 * identifier.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class SaveChargeableVolumeRequest
    {
        [DataMember, ProtoMember(10)]
        public ChargeableVolumeDto ChargeableVolume { get; set; }
    }
}
