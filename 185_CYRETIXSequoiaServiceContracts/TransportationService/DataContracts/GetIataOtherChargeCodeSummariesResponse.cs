/*
 * Returns IATA other charge code summaries in a concrete List that the constructor creates empty.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeSummariesResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public List<IataOtherChargeSummaryDto> IataOtherChargeCodeSummaryList { get; set; }

        /// <summary>
        /// An empty result sends no elements over protobuf, but readers built through this
        /// constructor still get an empty list.
        /// </summary>
        public GetIataOtherChargeCodeSummariesResponse()
        {
            IataOtherChargeCodeSummaryList = new List<IataOtherChargeSummaryDto>();
        }        
    }
}
