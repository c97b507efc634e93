/*
 * Reply with the consignment security declaration identifier linked to a consolidation, serialized
 * under its data member name and protobuf tag 10.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetConsignmentSecurityDeclarationLinkedToConsolidationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto ConsignmentSecurityDeclarationIdentifier { get; set; }
    }
}
