/*
 * Reply listing Ics declaration identifiers for a shipment; with no constructor the list is null
 * until a sender assigns one.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetIcsDeclarationsLinkedToShipmentResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> IcsDeclarationIdentifiers { get; set; }
    }
}
