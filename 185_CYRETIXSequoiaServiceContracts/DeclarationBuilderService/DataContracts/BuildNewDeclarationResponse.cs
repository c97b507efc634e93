/*
 * Returns the built declarations as a list of BuildDeclarationResponseDto under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class BuildNewDeclarationResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public IList<BuildDeclarationResponseDto> BuiltDeclarations { get; set; }

        public BuildNewDeclarationResponse()
        {
            // The list starts empty so results can be added directly; DataContractSerializer skips
            // constructors, so an absent element deserializes as null.
            BuiltDeclarations = new List<BuildDeclarationResponseDto>();
        }
    }
}
