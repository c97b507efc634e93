/*
 * Links one AI statement, by id, to its lookup code and free text. It is the element type of the
 * AiStatements lists on both the declaration header and each item.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationAiStatementDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid AiStatementId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public AiStatementCodeLookupDto Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Text { get; set; }
    }
}
