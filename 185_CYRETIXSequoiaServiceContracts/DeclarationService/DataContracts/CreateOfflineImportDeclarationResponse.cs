/*
 * Response message returning the created OfflineImportDeclarationDto under protobuf field 10, the
 * same DTO type the create request sends in.
 */
using ProtoBuf;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class CreateOfflineImportDeclarationResponse
    {
        [DataMember, ProtoMember(10)]
        public OfflineImportDeclarationDto CreatedDeclaration { get; set; }
    }
}
