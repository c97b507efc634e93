/*
 * One code-and-text statement line for a declaration report; its ProtoMember tags start at 5 and
 * step by 5.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationReportAiStatementDto
    {
        [DataMember]
        [ProtoMember(5)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string Text { get; set; }
    }
}
