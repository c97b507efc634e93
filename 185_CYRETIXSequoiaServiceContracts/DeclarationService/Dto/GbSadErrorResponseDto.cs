/*
 * Describes one error reported against a submitted declaration: where it sits, by segment tag and
 * number with optional element, component and item numbers, plus an error code and text,
 * serialised by WCF and protobuf-net under fixed tags.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
    ProtoContract]
    public class GbSadErrorResponseDto
    {
        [DataMember, ProtoMember(10)]
        public Guid SadErrorResponseId { get; set; }

        [DataMember, ProtoMember(20)]
        public int? ElementNumber { get; set; }

        [DataMember, ProtoMember(30)]
        public int? ComponentNumber { get; set; }

        [DataMember, ProtoMember(40)]
        public string SegmentTag { get; set; }

        /// <summary>
        /// Unlike the other position numbers this one is not nullable, so a missing value arrives
        /// as 0.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public int SegmentNumber { get; set; }

        [DataMember, ProtoMember(60)]
        public int? ItemNumber { get; set; }

        [DataMember, ProtoMember(70)]
        public string ErrorCode { get; set; }

        [DataMember, ProtoMember(80)]
        public string ErrorText { get; set; }
    }
}
