/*
 * Carries the per-item inputs for tax line generation. The codes, preference, VAT rate, quota,
 * origin and payment methods are all plain strings, so no format is checked at this level. The two
 * bools default to false when they are absent from a payload.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Dto
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GbDeclarationItemTaxlineBuildRequestDto
    {
        /// <summary>
        /// Because this is an int, a missing item number deserializes as 0 rather than null. The
        /// same number appears as the first field of GenerateTaxlineDataDto.
        /// </summary>
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public int DeclarationItemNumber { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(30)]
        public string CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(40)]
        public string Preference { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(50)]
        public string VatRate { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(60)]
        public string Quota { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(70)]
        public string OriginCountry { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(80)]
        public bool IsDeferred { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(90)]
        public bool UsePostponedVat { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(100)]
        public string DutyMethodOfPayment { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(110)]
        public string VatMethodOfPayment { get; set; }
    }
}
