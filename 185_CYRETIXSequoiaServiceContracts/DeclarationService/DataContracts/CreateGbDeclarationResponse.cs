/*
 * Response message returning a GbDeclarationDto after creation, serialized as a DataContract
 * member and as protobuf field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class CreateGbDeclarationResponse
    {
        [DataMember, ProtoMember(10)]
        public GbDeclarationDto Declaration { get; set; }
    }
}
