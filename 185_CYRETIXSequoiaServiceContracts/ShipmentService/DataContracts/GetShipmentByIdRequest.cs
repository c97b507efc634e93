/*
 * Request selecting a shipment by its Guid ShipmentId, in protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetShipmentByIdRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ShipmentId { get; set; }
    }
}
