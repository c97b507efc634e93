/*
 * Response holding volume list entries in a concrete List rather than an IList, numbered 10 for
 * both serializers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetVolumeFilenamesResponse
    {
        public GetVolumeFilenamesResponse()
        {
            // Starts empty, so callers can append entries or iterate without a null check.
            VolumeFilenamesListResults = new List<VolumeListResultDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public List<VolumeListResultDto> VolumeFilenamesListResults { get; set; }
    }
}
