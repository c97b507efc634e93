/*
 * Records how one tax line of an item changed under an amendment. Each field appears as a Previous
 * and a Current value: tax rate, override code, tax type and payment method as lookup objects,
 * then base quantity, revenue amount and tax base amount as nullable decimals. The class is
 * serializable by WCF and protobuf-net.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbItemAmendmentTaxlineResponseDto
    {
        /// <summary>
        /// Renaming this property changes the WCF member name, which comes from the property name,
        /// but not protobuf tag 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid ItemAmendentTaxlineResponseId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public TaxRateLookupDto PreviousTaxRate { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public TaxRateLookupDto CurrentTaxRate { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public TaxOverrideCodeLookupDto PreviousTaxOverrideCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public TaxOverrideCodeLookupDto CurrentTaxOverrideCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public TaxTypeLookupDto PreviousTaxType { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public TaxTypeLookupDto CurrentTaxType { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public TaxPaymentMethodLookupDto PreviousMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public TaxPaymentMethodLookupDto CurrentMethodOfPayment { get; set; }

        /// <summary>
        /// A null on either side means the value is absent, not zero: Previous 5 with Current null
        /// is not the same as a change from 5 to 0.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public decimal? PreviousBaseQuantity { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public decimal? CurrentBaseQuantity { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? PreviousRevenueAmount { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public decimal? CurrentRevenueAmount { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public decimal? PreviousTaxBaseAmount { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public decimal? CurrentTaxBaseAmount { get; set; }
    }
}
