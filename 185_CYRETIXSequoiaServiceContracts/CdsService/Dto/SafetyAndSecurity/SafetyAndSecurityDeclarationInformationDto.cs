/*
 * Carries a declaration's id, reference numbers and status without items or parties. Its protobuf
 * tags (10 to 50) differ from those of the same-named properties on the full declaration, so one
 * type cannot be read as the other in protobuf form.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDeclarationInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public int? StatusCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime? StatusDateTime { get; set; }
    }
}
