/*
 * Carries one duty or VAT line from a message: the tax base amount, deduction, preference, rate,
 * type code, assessed amount and payment amount.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsMessageDutyVatDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsMessageDutyVatId { get; set; }

        /// <summary>
        /// All amounts are non-nullable decimals, so a value missing from the message reads as zero
        /// and can't be told from a real zero.
        /// </summary>
        [DataMember, ProtoMember(20)]
        public decimal AdValoremTaxBaseAmount { get; set; }

        [DataMember, ProtoMember(30)]
        public decimal DeductAmount { get; set; }

        [DataMember, ProtoMember(40)]
        public string Preference { get; set; }

        [DataMember, ProtoMember(50)]
        public decimal TaxRate { get; set; }

        [DataMember, ProtoMember(60)]
        public string TypeCode { get; set; }

        [DataMember, ProtoMember(70)]
        public decimal PaymentTaxAssessedAmount { get; set; }

        [DataMember, ProtoMember(80)]
        public decimal PaymentAmount { get; set; }
    }
}
