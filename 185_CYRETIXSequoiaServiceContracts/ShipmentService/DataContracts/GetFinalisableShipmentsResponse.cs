/*
 * Response listing the finalisable shipments as ShipmentDto records in protobuf field 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetFinalisableShipmentsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<ShipmentDto> Shipments { get; set; }

        /// <summary>
        /// Starts Shipments as an empty list, so a newly built response holds an empty collection,
        /// not null, before any shipments are added.
        /// </summary>
        public GetFinalisableShipmentsResponse()
        {
            Shipments = new List<ShipmentDto>();
        }
    }
}
