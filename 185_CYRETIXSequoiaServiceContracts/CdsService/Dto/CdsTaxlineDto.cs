/*
 * Represents one tax line: tax type, payment method, tax base quantity with measurement unit, tax
 * base amount with currency, tax payable and total, plus a position in Order.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsTaxlineDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsTaxlineId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Type { get; set; }

        [DataMember, ProtoMember(30)]
        public string MethodOfPayment { get; set; }

        /// <summary>
        /// Every numeric value except Order is a nullable decimal, so a line can leave any of them
        /// unset without implying zero.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public decimal? TaxBaseQuantity { get; set; }

        [DataMember, ProtoMember(50)]
        public decimal? TaxPayable { get; set; }

        [DataMember, ProtoMember(60)]
        public decimal? Total { get; set; }

        [DataMember, ProtoMember(70)]
        public string MeasurementUnit { get; set; }

        [DataMember, ProtoMember(80)]
        public string TaxBaseCurrency { get; set; }

        [DataMember, ProtoMember(90)]
        public decimal? TaxBaseAmount { get; set; }

        [DataMember, ProtoMember(100)]
        public int Order { get; set; }
    }
}
