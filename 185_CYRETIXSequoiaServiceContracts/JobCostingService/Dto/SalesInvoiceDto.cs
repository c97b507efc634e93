/*
 * Describes a sales invoice: parent entity, status, invoicee with address and VAT number, payment
 * terms, tax date, totals, currency, audit fields and charge lines. IsConsolidated and the
 * SalesCreatedFrom/SalesCreatedTo pair sit alongside the invoice data. The constructor starts
 * ChargeLines as an empty list. Tags run from 10 to 330 with gaps, and protobuf-net matches fields
 * only by these numbers, so none may be reused or changed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SalesInvoiceDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid SalesInvoiceId { get; set; }

        /// <summary>
        /// Parent is an EntityIdentifierDto from the events contracts rather than a plain Guid.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public JobCostingSalesInvoiceStatusLookupDto SalesInvoiceStatus { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public AccountLookupDto Invoicee { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public JobCostingTermsOfPaymentLookupDto TermsOfPayment { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public CountryLookupDto InvoiceeCountry { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string InvoiceeVatNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string InvoiceeName { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string InvoiceeLine1 { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string InvoiceeLine2 { get; set; }

        [DataMember]
        [ProtoMember(95)]
        public string InvoiceeLine3 { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string InvoiceeCity { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string InvoiceeState { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string InvoiceePostCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string AccountCode { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public DateTime TaxDate { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string OtherInformation { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are sent independently, and nothing here keeps
        /// InvoiceTotal equal to their sum. For example, a net of 100.00 and VAT of 20.00 are not
        /// checked against a total of 120.00.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public decimal NetAmount { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public decimal VatAmount { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal InvoiceTotal { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public Guid? AuthorisedBy { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public CurrencyLookupDto Currency { get; set; }

        [DataMember]
        [ProtoMember(255)]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public DateTime? GeneratedOn { get; set; }

        /// <summary>
        /// protobuf-net adds deserialized charge lines to the list the constructor created. The
        /// data-contract serializer skips the constructor and can leave this property null when the
        /// element is absent, so readers should not assume a list.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public IList<ChargeLineDto> ChargeLines { get; set; }

        /// <summary>
        /// SalesCreatedFrom and SalesCreatedTo are both nullable, so either end of that range can
        /// be left open. Nothing in this type checks that From comes before To.
        /// </summary>
        [DataMember]
        [ProtoMember(310)]
        public DateTime? SalesCreatedFrom { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public DateTime? SalesCreatedTo { get; set; }

        /// <summary>
        /// IsConsolidated is a plain bool, so it reads false whenever a sender leaves it unset.
        /// </summary>
        [DataMember]
        [ProtoMember(330)]
        public bool IsConsolidated { get; set; }

        public SalesInvoiceDto()
        {
            ChargeLines = new List<ChargeLineDto>();
        }
    }
}
