/*
 * Response contract that returns the created declaration payload as its single protobuf-tagged
 * field.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class CreateDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsDeclarationDto CreatedDeclaration { get; set; }
    }
}
