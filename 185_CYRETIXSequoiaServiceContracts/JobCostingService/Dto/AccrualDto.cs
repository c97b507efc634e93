/*
 * Carries one accrual between services as a plain property bag, readable by both the WCF
 * data-contract serializer and protobuf-net. Lookup DTOs stand in for status, supplier, currency
 * and VAT code, and ActualCost nests a full cost record. The nullable amounts let "not set" travel
 * separately from zero.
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
	public class AccrualDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid AccrualId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public AccrualStatusLookupDto AccrualStatus { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public AccountLookupDto Supplier { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public CurrencyLookupDto Currency { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public decimal? Amount { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public decimal? ExchangeRate { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public decimal? AccrualInGbp { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public JobCostingVatCodeLookupDto VatCode { get; set; }

		/// <summary>
		/// Tag 85 sits between 80 and 90. protobuf-net matches members only by tag number, not by
		/// where they are declared, so each tag must stay unique and unchanged once payloads have
		/// been exchanged.
		/// </summary>
		[DataMember]
		[ProtoMember(85)]
		public ActualCostDto ActualCost { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public Guid CreatedBy { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public Guid? ModifiedBy { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public DateTime? ModifiedOn { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public ApportionmentMode ApportionmentMode { get; set; }
	}
}
