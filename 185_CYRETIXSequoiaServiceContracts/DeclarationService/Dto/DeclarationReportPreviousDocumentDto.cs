/*
 * One previous-document line of a declaration report as three strings (class, type, reference),
 * tagged 5, 10 and 15 for protobuf-net and also a data contract.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationReportPreviousDocumentDto
    {
        [DataMember]
        [ProtoMember(5)]
        public string Class { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string Reference { get; set; }
    }
}
