/*
 * Defines the in-memory sales invoice the data provider returns: invoicee address, amounts,
 * currency, audit fields, and a nested list of charge lines. GetSalesInvoicesImpl fills it by
 * copying matching properties from the invoice poco and then appending charge lines row by row.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation
{
    /// <summary>
    /// Holds values only, with no validation; any field not filled from the query keeps its type's
    /// default.
    /// </summary>
    public class SalesInvoiceData : ISalesInvoiceData
    {
        #region Public Properties

        /// <summary>
        /// Used as the grouping key when joined rows are folded into one object per invoice.
        /// </summary>
        public System.Guid SalesInvoiceId { get; set; }
        public Guid? JobCostingHeaderId { get; set; }
        public System.Guid SalesInvoiceStatusId { get; set; }
        public System.Guid InvoiceeId { get; set; }
        public System.Guid TermsOfPaymentId { get; set; }
        public Guid? InvoiceeCountryId { get; set; }
        public string InvoiceeVatNumber { get; set; }
        public string InvoiceeName { get; set; }
        public string InvoiceeLine1 { get; set; }
        public string InvoiceeLine2 { get; set; }
        public string InvoiceeLine3 { get; set; }
        public string InvoiceeCity { get; set; }
        public string InvoiceeState { get; set; }
        public string InvoiceePostCode { get; set; }
        public string AccountCode { get; set; }
        public System.DateTime TaxDate { get; set; }
        public string Reference { get; set; }
        public string OtherInformation { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        public decimal InvoiceTotal { get; set; }
        public string InvoiceNumber { get; set; }
        public System.Guid? AuthorisedBy { get; set; }
        public System.Guid CreatedBy { get; set; }
        public System.DateTime CreatedOn { get; set; }
        public System.Guid? ModifiedBy { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public System.DateTime? GeneratedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid CurrencyId { get; set; }
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// Not set by the poco copy. The reading code creates it as an empty list first, then adds
        /// one entry per charge-line row, each carrying its sale when present.
        /// </summary>
        public IList<IChargeLineData> ChargeLines { get; set; }
        public bool IsConsolidated { get; set; }
        public DateTime? SalesCreatedFrom { get; set; }
        public DateTime? SalesCreatedTo { get; set; }

        #endregion //Public Properties

    }
}
