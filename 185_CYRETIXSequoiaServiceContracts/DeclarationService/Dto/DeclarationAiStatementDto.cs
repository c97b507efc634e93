/*
 * Holds one statement attached to a declaration as its id, code and free text, tagged for both WCF
 * and protobuf-net serialization.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationAiStatementDto
    {
        [DataMember]
        [ProtoMember(10)]
        public System.Guid AiStatementId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Text { get; set; }
    }
}
