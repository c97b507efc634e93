/*
 * Represents a purchase invoice header with supplier, currency, amounts, reconciliation and audit
 * fields, plus the accrual rows matched against it. The constructor seeds an empty accruals list,
 * so code building a new instance can add rows straight away.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
	[DataContract]
    [ProtoContract]
	public class PurchaseInvoiceDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid PurchaseInvoiceId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public PurchaseInvoiceStatusLookupDto PurchaseInvoiceStatus { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public AccountLookupDto Supplier { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string InternalReference { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string InvoiceNumber { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public DateTime InvoiceDate { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string SupplierAccountCode { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public CurrencyLookupDto Currency { get; set; }

        /// <summary>
        /// ExchangeRate, NetAmount and VatAmount are non-nullable decimals, unlike the optional
        /// amounts on the accrual rows, so they read 0 when not set.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal ExchangeRate { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public decimal NetAmount { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public decimal VatAmount { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public bool IsReconciled { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public bool IsDeleted { get; set; }

		[DataMember]
		[ProtoMember(140)]
		public DateTime CreatedOn { get; set; }

		[DataMember]
		[ProtoMember(150)]
		public Guid CreatedBy { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public DateTime? ModifiedOn { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public Guid? ModifiedBy { get; set; }

		[DataMember]
		[ProtoMember(180)]
		public DateTime? ReconciledOn { get; set; }

		[DataMember]
		[ProtoMember(190)]
		public Guid? ReconciledBy { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public List<PurchaseInvoiceAccrualDto> PurchaseInvoiceAccruals { get; set; }

		[DataMember]
		[ProtoMember(210)]
		public string AccountReference { get; set; }

		/// <summary>
		/// The data-contract serializer creates instances without running this constructor, so
		/// after deserializing through it PurchaseInvoiceAccruals can be null if the payload had
		/// none. protobuf-net runs the constructor by default and appends items to the list it
		/// creates.
		/// </summary>
		public PurchaseInvoiceDto()
		{
			PurchaseInvoiceAccruals = new List<PurchaseInvoiceAccrualDto>();
		}
	}
}
