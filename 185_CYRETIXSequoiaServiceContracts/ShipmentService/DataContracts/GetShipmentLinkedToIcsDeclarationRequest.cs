/*
 * A request naming one ICS declaration by its entity identifier, sent as protobuf field 10; the
 * matching reply contract carries the identifier of the linked shipment.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetShipmentLinkedToIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets IcsDeclarationIdentifier
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }
}
