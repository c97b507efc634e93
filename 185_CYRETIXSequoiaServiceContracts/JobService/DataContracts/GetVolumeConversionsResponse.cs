/*
 * Response listing volume conversion entries; the constructor sets an empty list, though data
 * contract deserialization bypasses constructors and can leave it null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetVolumeConversionsResponse
    {
        [DataMember, ProtoMember(10)]
        public IList<VolumeConversionDto> VolumeConversions { get; set; }

        public GetVolumeConversionsResponse()
        {
            VolumeConversions = new List<VolumeConversionDto>();
        }
    }
}
