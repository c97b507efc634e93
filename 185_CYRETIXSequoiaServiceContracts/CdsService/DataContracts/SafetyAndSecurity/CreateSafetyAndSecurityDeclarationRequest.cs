/*
 * Request that sends a safety-and-security declaration DTO together with the entity identifier of
 * a linked declaration, under protobuf tags 10 and 20.
 */
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity
{
    [ProtoContract]
    [DataContract]
    public class CreateSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// Null means no declaration body is sent.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public SafetyAndSecurityDeclarationDto SafetyAndSecurityDeclaration { get; set; }

        /// <summary>
        /// Held as a separate field rather than inside the DTO; it is omitted from the output when
        /// null.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public EntityIdentifierDto AssociatedCdsDeclarationIdentifier { get; set; }
    }
}
