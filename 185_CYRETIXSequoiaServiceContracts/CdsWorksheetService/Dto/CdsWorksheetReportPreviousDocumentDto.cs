/*
 * Identifies one previous document referenced by a report row through its category, type,
 * reference and identifier. All four are optional strings in both serialized forms.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportPreviousDocumentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Category { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Identifier { get; set; }
    }
}
