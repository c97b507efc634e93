/*
 * Returns the drivers found for a name as summary DTOs, in a list that the constructor creates
 * empty.
 */
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDriversByNameResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<DriverDetailSummaryDto> DriverDetails { get; set; }
        
        /// <summary>
        /// DataContractSerializer skips constructors, so only protobuf-net and direct construction
        /// guarantee a non-null list.
        /// </summary>
        public GetDriversByNameResponse()
        {
            DriverDetails = new List<DriverDetailSummaryDto>();
        }
    }
}
