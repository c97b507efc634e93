/*
 * Request identifying the shipment whose house bill of lading label is wanted, sent as protobuf
 * field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetHouseBillOfLadingLabelRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}
