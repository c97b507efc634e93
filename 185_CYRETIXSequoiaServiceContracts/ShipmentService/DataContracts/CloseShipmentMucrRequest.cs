/*
 * Request identifying the shipment whose Mucr is to be closed; the identifier is protobuf field 10
 * and a DataContract member.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CloseShipmentMucrRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}
