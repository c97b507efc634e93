using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    ///     Summary invoice data transfer object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SummaryInvoiceDto
    {
        /// <summary>
        ///     Gets or sets the summary invoice id.
        /// </summary>
        /// <value>
        ///     The summary invoice id.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public Guid SummaryInvoiceId { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }
        
        /// <summary>
        ///     Gets or sets the summary invoice status.
        /// </summary>
        /// <value>
        ///     The summary invoice status.
        /// </value>
        [DataMember]
        [ProtoMember(20)]
        public JobCostingSalesInvoiceStatusLookupDto SummaryInvoiceStatus { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee.
        /// </summary>
        /// <value>
        ///     The invoicee.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public AccountLookupDto Invoicee { get; set; }

        /// <summary>
        ///     Gets or sets the terms of payment.
        /// </summary>
        /// <value>
        ///     The terms of payment.
        /// </value>
        [DataMember]
        [ProtoMember(40)]
        public JobCostingTermsOfPaymentLookupDto TermsOfPayment { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee country.
        /// </summary>
        /// <value>
        ///     The invoicee country.
        /// </value>
        [DataMember]
        [ProtoMember(50)]
        public CountryLookupDto InvoiceeCountry { get; set; }

        /// <summary>
        /// Gets or sets the invoice number.
        /// </summary>
        /// <value>
        /// The invoice number.
        /// </value>
        [DataMember]
        [ProtoMember(55)]
        public string InvoiceNumber { get; set; }
        
        /// <summary>
        ///     Gets or sets the invoicee vat number.
        /// </summary>
        /// <value>
        ///     The invoicee vat number.
        /// </value>
        [DataMember]
        [ProtoMember(60)]
        public string InvoiceeVatNumber { get; set; }

        /// <summary>
        ///     Gets or sets the name of the invoicee.
        /// </summary>
        /// <value>
        ///     The name of the invoicee.
        /// </value>
        [DataMember]
        [ProtoMember(70)]
        public string InvoiceeName { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee line 1.
        /// </summary>
        /// <value>
        ///     The invoicee line 1.
        /// </value>
        [DataMember]
        [ProtoMember(80)]
        public string InvoiceeLine1 { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee line 2.
        /// </summary>
        /// <value>
        ///     The invoicee line 2.
        /// </value>
        [DataMember]
        [ProtoMember(90)]
        public string InvoiceeLine2 { get; set; }

        /// <summary>
        /// Gets or sets the invoicee line 3.
        /// </summary>
        /// <value>
        /// The invoicee line 3.
        /// </value>
        [DataMember]
        [ProtoMember(95)]
        public string InvoiceeLine3 { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee city.
        /// </summary>
        /// <value>
        ///     The invoicee city.
        /// </value>
        [DataMember]
        [ProtoMember(100)]
        public string InvoiceeCity { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee state.
        /// </summary>
        /// <value>
        ///     The invoicee state.
        /// </value>
        [DataMember]
        [ProtoMember(110)]
        public string InvoiceeState { get; set; }

        /// <summary>
        ///     Gets or sets the invoicee post code.
        /// </summary>
        /// <value>
        ///     The invoicee post code.
        /// </value>
        [DataMember]
        [ProtoMember(120)]
        public string InvoiceePostCode { get; set; }

        /// <summary>
        ///     Gets or sets the account code.
        /// </summary>
        /// <value>
        ///     The account code.
        /// </value>
        [DataMember]
        [ProtoMember(130)]
        public string AccountCode { get; set; }

        /// <summary>
        ///     Gets or sets the tax date.
        /// </summary>
        /// <value>
        ///     The tax date.
        /// </value>
        [DataMember]
        [ProtoMember(140)]
        public DateTime TaxDate { get; set; }

        /// <summary>
        ///     Gets or sets the reference.
        /// </summary>
        /// <value>
        ///     The reference.
        /// </value>
        [DataMember]
        [ProtoMember(150)]
        public string Reference { get; set; }

        /// <summary>
        ///     Gets or sets the other information.
        /// </summary>
        /// <value>
        ///     The other information.
        /// </value>
        [DataMember]
        [ProtoMember(160)]
        public string OtherInformation { get; set; }

        /// <summary>
        ///     Gets or sets the net amount.
        /// </summary>
        /// <value>
        ///     The net amount.
        /// </value>
        [DataMember]
        [ProtoMember(170)]
        public decimal NetAmount { get; set; }

        /// <summary>
        ///     Gets or sets the vat amount.
        /// </summary>
        /// <value>
        ///     The vat amount.
        /// </value>
        [DataMember]
        [ProtoMember(180)]
        public decimal VatAmount { get; set; }

        /// <summary>
        ///     Gets or sets the invoice total.
        /// </summary>
        /// <value>
        ///     The invoice total.
        /// </value>
        [DataMember]
        [ProtoMember(190)]
        public decimal InvoiceTotal { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        /// <value>
        ///     The created by.
        /// </value>
        [DataMember]
        [ProtoMember(200)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the created on.
        /// </summary>
        /// <value>
        ///     The created on.
        /// </value>
        [DataMember]
        [ProtoMember(210)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        ///     Gets or sets the modified by.
        /// </summary>
        /// <value>
        ///     The modified by.
        /// </value>
        [DataMember]
        [ProtoMember(220)]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        ///     Gets or sets the modified on.
        /// </summary>
        /// <value>
        ///     The modified on.
        /// </value>
        [DataMember]
        [ProtoMember(230)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     Gets or sets the authorised by.
        /// </summary>
        /// <value>
        ///     The authorised by.
        /// </value>
        [DataMember]
        [ProtoMember(240)]
        public Guid? AuthorisedBy { get; set; }

        /// <summary>
        /// Gets or sets the generated on.
        /// </summary>
        /// <value>
        /// The generated on.
        /// </value>
        [DataMember]
        [ProtoMember(260)]
        public DateTime? GeneratedOn { get; set; }
    }
}
