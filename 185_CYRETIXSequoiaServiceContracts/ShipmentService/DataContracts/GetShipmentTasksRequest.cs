/*
 * A request naming the shipment whose tasks are wanted, by an entity identifier carried as
 * protobuf field 10 and as a DataContract member.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetShipmentTasksRequest
    {
        /// <summary>
        /// Gets or sets ShipmentIdentifier
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}
