/*
 * Response message returning one DeclarationDefaultDataDto under protobuf field 10; it is null if
 * the service sets nothing.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationDefaultDataResponse
    {
        [DataMember, ProtoMember(10)]
        public DeclarationDefaultDataDto DeclarationDefaultData { get; set; }

    }
}
