/*
 * Joins an accrual with the purchase invoice and actual cost it may be matched to, flattened into
 * one row. The accrual side uses plain strings and a non-nullable amount. The actual-cost side
 * uses nullable amounts and lookup DTOs, so those fields can all be null while the accrual fields
 * are always present.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class PurchaseInvoiceAccrualDto
	{
		/// <summary>
		/// PurchaseInvoiceId is nullable, so a row can carry an accrual with no invoice identifier.
		/// AccrualId, further down, is a plain Guid and is always present.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public Guid? PurchaseInvoiceId { get; set; }

        [DataMember]
        [ProtoMember(25)]
		public AccountLookupDto Supplier { get; set; }

        [DataMember]
        [ProtoMember(30)]
		public string Reference { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string ChargeCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Split { get; set; }

		[DataMember]
        [ProtoMember(90)]
		public string AccrualCurrencyCode { get; set; }

		/// <summary>
		/// AccrualAmount is a plain decimal, so it reads 0 when unset. ActualAmount,
		/// ActualGbpAmount and ActualVatAmount are nullable and can report no value at all.
		/// </summary>
		[DataMember]
        [ProtoMember(100)]
		public decimal AccrualAmount { get; set; }

		[DataMember]
        [ProtoMember(110)]
		public string AccrualVat { get; set; }

		[DataMember]
        [ProtoMember(130)]
		public Guid? ActualCostId { get; set; }

		[DataMember]
        [ProtoMember(140)]
		public ActualCostStatusLookupDto ActualCostStatus { get; set; }

        [DataMember]
        [ProtoMember(145)]
        public decimal? ActualAmount{ get; set; }

        [DataMember]
        [ProtoMember(150)]
        public CurrencyLookupDto ActualCurrency { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public decimal? ActualGbpAmount { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public decimal? ActualVatAmount { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public JobCostingVatCodeLookupDto ActualVat { get; set; }

        [DataMember]
		[ProtoMember(190)]
		public Guid AccrualId { get; set; }

        /// <summary>
        /// ApportionmentMode is an enum, which protobuf-net sends as its underlying integer.
        /// Renumbering the enum's members therefore changes what existing payloads mean.
        /// </summary>
        [DataMember]
		[ProtoMember(200)]
		public ApportionmentMode ApportionmentMode { get; set; }
	}
}
