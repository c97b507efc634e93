/*
 * Wraps one set of declaration default data for creation; the single protobuf field uses tag 10,
 * which must not change once messages are exchanged.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class CreateDeclarationDefaultsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public DeclarationDefaultDataDto DeclarationDefaultData { get; set; }
    }
}
