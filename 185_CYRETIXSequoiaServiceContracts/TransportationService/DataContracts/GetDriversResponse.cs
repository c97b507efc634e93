/*
 * Returns driver summaries in a list created by the constructor, with the same shape and tag as
 * GetDriversByNameResponse.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDriversResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<DriverDetailSummaryDto> DriverDetails { get; set; }

        /// <summary>
        /// Protobuf-net writes nothing for an empty list, so this constructor is what gives readers
        /// an empty list.
        /// </summary>
        public GetDriversResponse()
        {
            DriverDetails = new List<DriverDetailSummaryDto>();
        }
    }
}
