/*
 * Wraps a single DeclarationBuilderInformationDto as the request body, serialized by WCF and by
 * protobuf-net under tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.DataContracts
{
    using System.Runtime.Serialization;
    using Dto;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class BuildNewDeclarationRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public DeclarationBuilderInformationDto DeclarationBuilderInformation { get; set; }
    }
}
