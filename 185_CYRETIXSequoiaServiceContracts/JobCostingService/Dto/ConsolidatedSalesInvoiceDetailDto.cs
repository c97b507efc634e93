using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Consolidated sales invoice detail data transfer object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ConsolidatedSalesInvoiceDetailDto
    {
        /// <summary>
        /// Gets or sets invoicee.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string Invoicee { get; set; }

        /// <summary>
        /// Gets or sets invoicee vat number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string InvoiceeVatNumber { get; set; }

        /// <summary>
        /// Gets or sets invoice number.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets tax date.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime TaxDate { get; set; }

        /// <summary>
        /// Gets or sets account number.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets payment terms.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string PaymentTerms { get; set; }

        /// <summary>
        /// Gets or sets your reference.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string YourReference { get; set; }

        /// <summary>
        /// Gets or sets total net amount.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public decimal TotalNetAmount { get; set; }

        /// <summary>
        /// Gets or sets total vat amount.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal TotalVatAmount { get; set; }

        /// <summary>
        /// Gets or sets invoice total.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public decimal InvoiceTotal { get; set; }

        /// <summary>
        /// Gets or sets other reference.
        /// </summary>
        [DataMember]
        [ProtoMember(105)]
        public string OtherReference { get; set; }

        /// <summary>
        /// Gets or sets currency.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or sets date from.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public DateTime DateFrom { get; set; }

        /// <summary>
        /// Gets or sets date to.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public DateTime DateTo { get; set; }

        /// <summary>
        /// Gets or sets charge summaries.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public IList<ConsolidatedSalesInvoiceChargeSummaryDetailDto> ChargeSummaries { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsolidatedSalesInvoiceDetailDto"/> class.
        /// </summary>
        public ConsolidatedSalesInvoiceDetailDto()
        {
            ChargeSummaries = new List<ConsolidatedSalesInvoiceChargeSummaryDetailDto>();
        }
    }
}
