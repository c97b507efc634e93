/*
 * Request message identifying a removal declaration through an EntityIdentifierDto under protobuf
 * field 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetRemovalDeclarationRequest
    {
        [DataMember, ProtoMember(10)]
        public EntityIdentifierDto RemovalDeclarationIdentifier { get; set; }
    }
}
