/*
 * Holds one declared transit office, listed in CtcDeclarationDto.DeclaredTransitOffices, with its
 * reference and an estimated arrival. EstimatedArrival is nullable, so leaving it out gives null.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcDeclaredTransitOfficeDto
    {
        [DataMember]
        [ProtoMember(100)]
        public int? SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public DateTime? EstimatedArrival { get; set; }
    }
}
