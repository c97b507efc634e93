/*
 * Describes a sales invoice. It holds the status, the invoicee account with a stored copy of its
 * name, address, country and VAT number, payment terms, totals, currency and exchange rate, audit
 * fields, and the IChargeLine list it bills.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ISalesInvoice : ISequoiaEntity, IUniqueIdentifier
    {
        IJobCostingSalesInvoiceStatusLookup SalesInvoiceStatus { get; set; }
        IAccountLookup Invoicee { get; set; }
        IJobCostingTermsOfPaymentLookup TermsOfPayment { get; set; }

        ICountryLookup InvoiceeCountry { get; set; }

        string InvoiceNumber { get; set; }

        string InvoiceeVatNumber { get; set; }

        string InvoiceeName { get; set; }

        /// <summary>
        /// The invoicee address is held as strings on the invoice itself, beside the Invoicee
        /// lookup.
        /// </summary>
        string InvoiceeLine1 { get; set; }

        string InvoiceeLine2 { get; set; }
        
        string InvoiceeLine3 { get; set; }

        string InvoiceeCity { get; set; }

        string InvoiceeState { get; set; }

        string InvoiceePostCode { get; set; }

        string AccountCode { get; set; }

        DateTime TaxDate { get; set; }

        string Reference { get; set; }

        string OtherInformation { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are three stored non-nullable decimals. Nothing
        /// here computes the total, so whoever sets them must keep them consistent.
        /// </summary>
        decimal NetAmount { get; set; }

        decimal VatAmount { get; set; }

        decimal InvoiceTotal { get; set; }

        Guid CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? AuthorisedBy { get; set; }

        DateTime? GeneratedOn { get; set; }

        ICurrencyLookup Currency { get; set; }

        /// <summary>
        /// ExchangeRate is non-nullable here, unlike the nullable rate on ISale.
        /// </summary>
        decimal ExchangeRate { get; set; }

        IList<IChargeLine> ChargeLines { get; set; }

        /// <summary>
        /// SalesCreatedFrom and SalesCreatedTo are nullable dates, so either end may be left open.
        /// </summary>
        DateTime? SalesCreatedFrom { get; set; }
        DateTime? SalesCreatedTo { get; set; }

        bool IsConsolidated { get; set; }
    }
}
