/*
 * Holds one sales invoice: status, invoicee lookup plus the invoicee's name, address lines,
 * country and VAT number, terms of payment, currency and rate, amounts, charge lines, a sales date
 * range and audit fields. The class only stores values; callers set every figure, and none is
 * checked against another here.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class SalesInvoice : ISalesInvoice
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region ISalesInvoice

        #region Properties

        public IJobCostingSalesInvoiceStatusLookup SalesInvoiceStatus { get; set; }

        public IAccountLookup Invoicee { get; set; }

        public IJobCostingTermsOfPaymentLookup TermsOfPayment { get; set; }

        public ICountryLookup InvoiceeCountry { get; set; }

        public string InvoiceNumber { get; set; }

        public string InvoiceeVatNumber { get; set; }

        public string InvoiceeName { get; set; }

        public string InvoiceeLine1 { get; set; }

        public string InvoiceeLine2 { get; set; }

        public string InvoiceeLine3 { get; set; }

        public string InvoiceeCity { get; set; }

        public string InvoiceeState { get; set; }

        public string InvoiceePostCode { get; set; }

        public string AccountCode { get; set; }

        public DateTime TaxDate { get; set; }

        public string Reference { get; set; }

        public string OtherInformation { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are independent decimals. Nothing here keeps
        /// InvoiceTotal equal to NetAmount plus VatAmount: with 100 net and 20 VAT, InvoiceTotal
        /// stays whatever a caller last set.
        /// </summary>
        public decimal NetAmount { get; set; }

        public decimal VatAmount { get; set; }

        public decimal InvoiceTotal { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// AuthorisedBy and GeneratedOn are nullable, so an invoice can exist with neither set.
        /// </summary>
        public Guid? AuthorisedBy { get; set; }

        public DateTime? GeneratedOn { get; set; }

        public ICurrencyLookup Currency { get; set; }

        /// <summary>
        /// ExchangeRate is a non-nullable decimal here, unlike the nullable rate on Sale, so an
        /// unset invoice rate reads as 0.
        /// </summary>
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// ChargeLines has no initialiser and is null until assigned.
        /// </summary>
        public IList<IChargeLine> ChargeLines { get; set; }

        /// <summary>
        /// SalesCreatedFrom and SalesCreatedTo are nullable bounds; either may be null, and nothing
        /// checks that From falls before To.
        /// </summary>
        public DateTime? SalesCreatedFrom { get; set; }

        public DateTime? SalesCreatedTo { get; set; }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool IsConsolidated { get; set; }

        #endregion

        #endregion
    }
}
