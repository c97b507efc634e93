/*
 * Request naming an ICS declaration by identifier so that the consolidation linked to it can be
 * looked up, under order 10 and tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConsolidationLinkedToIcsDeclarationRequest
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }
}
