/*
 * Holds the response for one item of a declaration. It has an item number, nullable money figures
 * such as customs value, duty, VAT and statistical value, and three child lists: amendment
 * responses, tax line responses and amendment tax line responses. The constructor gives each list
 * an empty instance, so new objects can be filled without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbItemResponseDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ItemResponseId { get; set; }

        /// <summary>
        /// ItemNumber is a plain int, so unlike the figures below it is always present and defaults
        /// to 0.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Decimal? LicenseValue { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Decimal? CustomsValue { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public Decimal? CustomsDuty { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public Decimal? ValueForVat { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public Decimal? VatPayable { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public Decimal? ItemPrice { get; set; }

        /// <summary>
        /// The lowercase decimal keyword here is the same type as the Decimal? members around it.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal? TaxRevenue { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public Decimal? StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public IList<GbAmendmentResponseDto> AmendmentResponses { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public IList<GbTaxlineResponseDto> TaxlineResponses { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public IList<GbItemAmendmentTaxlineResponseDto> ItemAmendmentTaxlineResponses { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GbItemResponseDto"/> class.
        /// </summary>
        public GbItemResponseDto()
        {
            // DataContractSerializer skips constructors, so after WCF deserialization a list
            // absent from the message can be null. protobuf-net runs this constructor and adds
            // incoming items to these lists.
            TaxlineResponses = new List<GbTaxlineResponseDto>();
            AmendmentResponses = new List<GbAmendmentResponseDto>();
            ItemAmendmentTaxlineResponses = new List<GbItemAmendmentTaxlineResponseDto>();
        }
    }
}
