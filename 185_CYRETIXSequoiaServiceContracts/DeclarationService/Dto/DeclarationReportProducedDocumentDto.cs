/*
 * One produced-document line of a declaration report, with every field a string, so values arrive
 * already formatted.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationReportProducedDocumentDto
    {
        [DataMember]
        [ProtoMember(5)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Part { get; set; }

        /// <summary>
        /// Text, not a number: callers must parse it before doing any arithmetic.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string Quantity { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Reason { get; set; }
    }
}
