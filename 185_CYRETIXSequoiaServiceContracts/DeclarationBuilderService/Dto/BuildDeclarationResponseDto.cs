/*
 * Describes the outcome of building one declaration: the declaration itself, error strings,
 * identifiers of related entities and string metadata, each under a fixed protobuf tag.
 * BuildDeclarationResponseDtoMapper converts it to and from IBuildDeclarationResponse.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DeclarationService.Dto;
    using Events.Dto;
    using Common.Domain.Entities.DeclarationBuilder;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class BuildDeclarationResponseDto
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public GbDeclarationDto Declaration { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public IList<string> BuildErrors { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public IList<EntityIdentifierDto> AssociatedEntities { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public IDictionary<string, string> MetaData { get; set; }

        public BuildDeclarationResponseDto()
        {
            // All three collections start empty, so the mapper's ToDto can Add into them directly
            // and only has to replace MetaData with a copy.
            BuildErrors = new List<string>();
            AssociatedEntities = new List<EntityIdentifierDto>();
            MetaData = new Dictionary<string, string>();
        }
    }
}
