/*
 * Response contract that returns one declaration status payload under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [ProtoContract]
    public class GetDeclarationStatusResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.NctsDeclarationStatusDto DeclarationStatus { get; set; }
    }
}
