/*
 * Requests a single item count across several shipments, identified by a list that starts null
 * because no constructor fills it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetDeclarationItemCountAssociatedToShipmentsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public List<EntityIdentifierDto> ShipmentIdentifiers { get; set; }
    }
}
