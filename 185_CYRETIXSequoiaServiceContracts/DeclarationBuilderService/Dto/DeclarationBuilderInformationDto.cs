/*
 * Gathers the inputs for building a declaration from several services: stock removal data, a badge
 * lookup, a declaration type lookup, a job header, an agent inventory and a pre-built
 * GbDeclarationDto. Any member may be null, and DeclarationBuilderInformationDtoMapper maps only
 * the members that are present, each through its own service's mapper.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Dto
{
    using System.Runtime.Serialization;
    using AgentInventoryService.Dto;
    using JobService.Dto;
    using LookupService.Dto;
    using CustomsWarehousingService.Dto;
    using DeclarationService.Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class DeclarationBuilderInformationDto
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public StockRemovalDeclarationBuilderDataDto StockRemovalData { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public BadgeLookupDto Badge { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public DeclarationTypeLookupDto DeclarationType { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public JobHeaderDto JobHeader { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public AgentInventoryDto AgentInventory { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public GbDeclarationDto PreBuiltDeclaration { get; set; }
    }
}
