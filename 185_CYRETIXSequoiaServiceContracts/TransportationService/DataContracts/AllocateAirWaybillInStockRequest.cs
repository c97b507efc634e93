/*
 * Request to allocate one air waybill number into stock, naming its parent entity and air carrier.
 * Protobuf tags 10, 20 and 30 fix each field's position on the wire.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AllocateAirWaybillInStockRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string AirWaybillNumber { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public AirCarrierLookupDto AirCarrier { get; set; }
    }
}
