/*
 * A reply listing a shipment's task statuses as repeated protobuf field 10.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetShipmentTasksResponse
    {
        public GetShipmentTasksResponse()
        {
            // The list starts non-null, so a reply with no tasks holds an empty list;
            // DataContractSerializer skips this constructor, so on that path the list can still be
            // null.
            ShipmentTasks = new List<ConsignmentTaskStatusDto>();
        }

        /// <summary>
        ///     Gets or sets ShipmentTasks
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<ConsignmentTaskStatusDto> ShipmentTasks { get; set; }
    }
}
