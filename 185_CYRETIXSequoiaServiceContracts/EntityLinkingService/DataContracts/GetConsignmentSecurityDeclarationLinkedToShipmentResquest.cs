/*
 * Request message carrying only the shipment identifier; the property name and protobuf tag 10
 * both form part of the wire contract shared by sender and receiver.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    /// <summary>
    /// Get Consignment Security Declaration Associated to Shipment
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetConsignmentSecurityDeclarationLinkedToShipmentResquest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }
    }
}
