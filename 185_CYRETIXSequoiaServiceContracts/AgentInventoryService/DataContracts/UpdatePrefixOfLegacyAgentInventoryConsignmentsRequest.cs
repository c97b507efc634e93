/*
 * Request carrying a new AWB prefix string and a list of EntityIdentifierDto values for legacy
 * agent inventory consignments, under protobuf tags 10 and 20.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdatePrefixOfLegacyAgentInventoryConsignmentsRequest
    {
        [DataMember, ProtoMember(10)]
        public string NewAwbPrefix { get; set; }

        [DataMember, ProtoMember(20)]
        public IList<EntityIdentifierDto> AssociatedQuanebexConsigments { get; set; }
    }
}
