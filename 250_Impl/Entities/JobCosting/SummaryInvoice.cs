/*
 * Holds a summary invoice: status, invoicee, terms of payment and country lookups, the invoicee's
 * name, VAT number and address as separate strings, invoice number and account code, tax date,
 * references, net, VAT and total amounts, and audit fields. The invoicee strings sit next to the
 * Invoicee lookup and hold whatever was copied in, so they do not change when that account changes
 * unless code rewrites them. AuthorisedBy and GeneratedOn are nullable, so null records that
 * neither step has happened.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class SummaryInvoice : ISummaryInvoice
    {
        #region Implementation of IUniqueIdentifier

        public Guid Id
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ISequoiaEntity

        public ISequoiaEntity Parent
        {
            get;
            set;
        }
        #endregion

        #region Implementation of ISummaryInvoice

        public IJobCostingSalesInvoiceStatusLookup SummaryInvoiceStatus
        {
            get;
            set;
        }

        public IAccountLookup Invoicee
        {
            get;
            set;
        }

        public IJobCostingTermsOfPaymentLookup TermsOfPayment
        {
            get;
            set;
        }

        public ICountryLookup InvoiceeCountry
        {
            get;
            set;
        }

        /// <summary>
        /// A string rather than a number, so leading zeros or a prefix are kept as given.
        /// </summary>
        public string InvoiceNumber
        {
            get;
            set;
        }

        public string InvoiceeVatNumber
        {
            get;
            set;
        }

        public string InvoiceeName
        {
            get;
            set;
        }

        public string InvoiceeLine1
        {
            get;
            set;
        }

        public string InvoiceeLine2
        {
            get;
            set;
        }

        public string InvoiceeLine3
        {
            get;
            set;
        }

        public string InvoiceeCity
        {
            get;
            set;
        }

        public string InvoiceeState
        {
            get;
            set;
        }

        public string InvoiceePostCode
        {
            get;
            set;
        }

        public string AccountCode
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so an invoice with no tax date set reads DateTime.MinValue.
        /// </summary>
        public DateTime TaxDate
        {
            get;
            set;
        }

        public string Reference
        {
            get;
            set;
        }

        public string OtherInformation
        {
            get;
            set;
        }

        public decimal NetAmount
        {
            get;
            set;
        }

        public decimal VatAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Stored, not computed, so nothing here makes it equal NetAmount plus VatAmount; Net
        /// 100.00 and VAT 20.00 only give 120.00 here if a caller sets it.
        /// </summary>
        public decimal InvoiceTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Created By 
        /// </summary>
        public Guid CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Created On
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Modified By
        /// </summary>
        public Nullable<Guid> ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Modified On
        /// </summary>
        public Nullable<DateTime> ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Authorised By
        /// </summary>
        public Nullable<Guid> AuthorisedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Generated On
        /// </summary>
        public Nullable<DateTime> GeneratedOn
        {
            get;
            set;
        }
        #endregion
    }
}
