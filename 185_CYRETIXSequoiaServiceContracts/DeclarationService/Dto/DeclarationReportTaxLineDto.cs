/*
 * One tax line of a declaration report: rate, type, override code, payment method, base amount,
 * base quantity and amount, all as strings beside a Guid id.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationReportTaxLineDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationReportTaxLineId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string TaxRate { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string TaxType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string OverrideCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string MethodOfPayment { get; set; }

        /// <summary>
        /// Amounts and quantities are strings, so this DTO carries display text; no totals or
        /// rounding can be computed from it without parsing first.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string BaseAmount { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string BaseQuantity { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string Amount { get; set; }
    }
}
