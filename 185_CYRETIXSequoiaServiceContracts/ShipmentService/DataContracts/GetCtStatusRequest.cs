/*
 * Request carrying a list of shipment identifiers, so that one call can ask for the Ct status of
 * several shipments at once.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetCtStatusRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> ShipmentIdentifiers { get; set; }
    }
}
