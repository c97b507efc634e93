/*
 * Response listing volume codes. The constructor starts the list empty, so callers can append
 * results, or return none, without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetVolumeCodesResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<VolumeCodeDto> VolumeCodes { get; set; }

        public GetVolumeCodesResponse()
        {
            VolumeCodes = new List<VolumeCodeDto>();
        }
    }
}
