/*
 * Sale side of a charge line: status, currency, amount, exchange rate and sterling value, VAT code
 * and VAT amount, identifiers of the linked sales invoice and transfer batch, and audit stamps.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [System.Runtime.Serialization.DataContract]
    [ProtoBuf.ProtoContract]
	public class SaleDto
	{
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid SaleId { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(20)]
        public SaleStatusLookupDto SaleStatus { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(30)]
        public CurrencyLookupDto Currency { get; set; }

        /// <summary>
        /// Amount, ExchangeRate and SaleInGbp are independent auto-properties; nothing here derives
        /// SaleInGbp from the other two, so their consistency depends on whoever sets them.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(40)]
        public decimal? Amount { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(50)]
        public decimal? ExchangeRate { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(60)]
        public decimal? SaleInGbp { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(70)]
        public JobCostingVatCodeLookupDto VatCode { get; set; }

        /// <summary>
        /// Tags 75 to 78 fill the gap below 80; a null identifier carries no link to an invoice or
        /// batch.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(75)]
        public EntityIdentifierDto SalesInvoiceIdentifier { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(76)]
        public EntityIdentifierDto TransferBatchIdentifier { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(77)]
        public string SalesInvoiceChargeDescription { get; set; }

        /// <summary>
        /// Stored, not computed from VatCode, so it can be null while VatCode is set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(78)]
        public decimal? VatAmount { get; set; }

        /// <summary>
        /// CreatedBy and CreatedOn are not nullable, so unset values arrive as Guid.Empty and
        /// DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(80)]
        public Guid CreatedBy { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(90)]
        public DateTime CreatedOn { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(100)]
        public Guid? ModifiedBy { get; set; }

        [System.Runtime.Serialization.DataMember]
        [ProtoBuf.ProtoMember(110)]
        public DateTime? ModifiedOn { get; set; }

	}
}
