/*
 * Describes one measure tied to a CPC code, mostly as references to lookup DTOs (group, type,
 * document code and status, relief allowance), plus a relationship indicator string and a duty
 * flag.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CpcMeasureDto
    {
        [DataMember]
        [ProtoMember(10)]
        public System.Guid CpcMeasureId { get; set; }

        /// <summary>
        /// A plain string here, unlike the CpcCodeLookupDto carried by CpcDetailDto and
        /// ExcludedMethodOfPaymentDto.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string CpcCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CpcMeasureGroupLookupDto CpcMeasureGroup { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CpcMeasureTypeLookupDto CpcMeasureType { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DocumentCodeLookupDto DocumentCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DocumentStatusLookupDto DocumentStatus { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public CpcMeasureReliefAllowedLookupDto CpcMeasureReliefAllowed { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string RelationshipIndicator { get; set; }

        /// <summary>
        /// Non-nullable, so it reads as false when absent from a payload.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public bool PotentialDutyRequired { get; set; }
    }
}
