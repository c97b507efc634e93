/*
 * Response holding the latest ShipmentDto matched by the air waybill lookup, in protobuf field 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetLatestShipmentByAirWaybillNumberResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public ShipmentDto Shipment { get; set; }
    }
}
