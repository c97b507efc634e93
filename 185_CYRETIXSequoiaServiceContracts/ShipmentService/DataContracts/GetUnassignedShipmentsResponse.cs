/*
 * One page of shipments returned for a CTC movement query: IsLastPage (field 10) marks the final
 * page, and the list (field 20) holds that page's entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAvailableShipmentsForCtcMovementResponse  
    {
        public GetAvailableShipmentsForCtcMovementResponse()
        {
            // Non-null from the start, so when the constructor runs an empty page has an empty
            // list rather than null.
            UnassignedShipments = new List<ShipmentForCtcMovementDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public bool IsLastPage { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public IList<ShipmentForCtcMovementDto> UnassignedShipments { get; set; }

    }
}
