/*
 * Response contract that returns one declaration record for the requested identifier.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;
    using Dto;

    [DataContract]
    [ProtoContract]
    public class GetDeclarationByIdResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public NctsDeclarationDto DeclarationRecord { get; set; }
    }
}
