/*
 * Identifies a declaration by its Guid plus its UCR and UCR part strings, along with a badge
 * lookup reference, for use across WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationIdentifierDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string DeclarationUcrPart { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public BadgeLookupDto Badge { get; set; }
    }
}
