using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Request contract for GetJobLinkedWithSafetyAndSecurityDeclaration operation
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobLinkedWithSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the safety and security declaration identifier.
        /// </summary>
        [ProtoMember(10), DataMember]
        public EntityIdentifierDto SafetyAndSecurityDeclarationIdentifier { get; set; }
    }
}
