/*
 * Reply carrying one consignment security declaration identifier for a shipment; renaming the
 * property changes its data contract name, and changing tag 10 breaks protobuf readers.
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
    public class GetConsignmentSecurityDeclarationLinkedToShipmentResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ConsignmentSecurityDeclarationIdentifier { get; set; }
    }
}
