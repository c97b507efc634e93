/*
 * Holds one special mention on a declaration item: a code, additional text, and an export origin
 * given both as a country lookup and as a nullable EC flag. The type stores the flag and the
 * country independently, and a null IsExportFromEc means the flag was not supplied.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationSpecialMentionDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationSpecialMentionId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CountryLookupDto ExportFromCountry { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string SpecialMentionCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string AdditionalInformation { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public bool? IsExportFromEc { get; set; }
    }
}
