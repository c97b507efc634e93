/*
 * Reply holding the Cds declaration identifier for an agent inventory; the property is null unless
 * the sender assigns it.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationAssociatedToAgentInventoryResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }
}
