/*
 * Request message naming the consignment security declaration under tag 10 and the shipment under
 * tag 20 to be linked; the tag numbers and property names form the wire contract, so changing
 * either breaks existing peers.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    /// <summary>
    /// Link Consignment Security Declaration to Shipment
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class LinkConsignmentSecurityDeclarationToShipmentRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ConsignmentSecurityDeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}
