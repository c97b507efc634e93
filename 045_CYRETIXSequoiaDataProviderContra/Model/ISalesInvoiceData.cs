#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Data interface used to transport reference data about a SalesInvoice.
    /// </summary>
    public interface ISalesInvoiceData
    {
        /// <summary>
        ///     The SalesInvoiceId property.
        ///     Gets or sets the SalesInvoiceId value.
        /// </summary>
        Guid SalesInvoiceId { get; set; }

        /// <summary>
        ///     The JobCostingHeaderId property.
        ///     Gets or sets the JobCostingHeaderId value.
        /// </summary>
        Nullable<Guid> JobCostingHeaderId { get; set; }

        /// <summary>
        ///     The SalesInvoiceStatusId property.
        ///     Gets or sets the SalesInvoiceStatusId value.
        /// </summary>
        Guid SalesInvoiceStatusId { get; set; }

        /// <summary>
        ///     The InvoiceeId property.
        ///     Gets or sets the InvoiceeId value.
        /// </summary>
        Guid InvoiceeId { get; set; }

        /// <summary>
        ///     The TermsOfPaymentId property.
        ///     Gets or sets the TermsOfPaymentId value.
        /// </summary>
        Guid TermsOfPaymentId { get; set; }

        /// <summary>
        ///     The InvoiceeCountryId property.
        ///     Gets or sets the InvoiceeCountryId value.
        /// </summary>
        Nullable<Guid> InvoiceeCountryId { get; set; }

        /// <summary>
        ///     The InvoiceeVatNumber property.
        ///     Gets or sets the InvoiceeVatNumber value.
        /// </summary>
        string InvoiceeVatNumber { get; set; }

        /// <summary>
        ///     The InvoiceeName property.
        ///     Gets or sets the InvoiceeName value.
        /// </summary>
        string InvoiceeName { get; set; }

        /// <summary>
        ///     The InvoiceeLine1 property.
        ///     Gets or sets the InvoiceeLine1 value.
        /// </summary>
        string InvoiceeLine1 { get; set; }

        /// <summary>
        ///     The InvoiceeLine2 property.
        ///     Gets or sets the InvoiceeLine2 value.
        /// </summary>
        string InvoiceeLine2 { get; set; }

        /// <summary>
        ///     The InvoiceeLine3 property.
        ///     Gets or sets the InvoiceeLine3 value.
        /// </summary>
        string InvoiceeLine3 { get; set; }

        /// <summary>
        ///     The InvoiceeCity property.
        ///     Gets or sets the InvoiceeCity value.
        /// </summary>
        string InvoiceeCity { get; set; }

        /// <summary>
        ///     The InvoiceeState property.
        ///     Gets or sets the InvoiceeState value.
        /// </summary>
        string InvoiceeState { get; set; }

        /// <summary>
        ///     The InvoiceePostCode property.
        ///     Gets or sets the InvoiceePostCode value.
        /// </summary>
        string InvoiceePostCode { get; set; }

        /// <summary>
        ///     The AccountCode property.
        ///     Gets or sets the AccountCode value.
        /// </summary>
        string AccountCode { get; set; }

        /// <summary>
        ///     The TaxDate property.
        ///     Gets or sets the TaxDate value.
        /// </summary>
        DateTime TaxDate { get; set; }

        /// <summary>
        ///     The Reference property.
        ///     Gets or sets the Reference value.
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     The OtherInformation property.
        ///     Gets or sets the OtherInformation value.
        /// </summary>
        string OtherInformation { get; set; }

        /// <summary>
        ///     The NetAmount property.
        ///     Gets or sets the NetAmount value.
        /// </summary>
        decimal NetAmount { get; set; }

        /// <summary>
        ///     The VatAmount property.
        ///     Gets or sets the VatAmount value.
        /// </summary>
        decimal VatAmount { get; set; }

        /// <summary>
        ///     The InvoiceTotal property.
        ///     Gets or sets the InvoiceTotal value.
        /// </summary>
        decimal InvoiceTotal { get; set; }

        /// <summary>
        ///     The InvoiceNumber property.
        ///     Gets or sets the InvoiceNumber value.
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        ///     The AuthorisedBy property.
        ///     Gets or sets the AuthorisedBy value.
        /// </summary>
        Nullable<Guid> AuthorisedBy { get; set; }

        /// <summary>
        ///     The CreatedBy property.
        ///     Gets or sets the CreatedBy value.
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     The CreatedOn property.
        ///     Gets or sets the CreatedOn value.
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The ModifiedBy property.
        ///     Gets or sets the ModifiedBy value.
        /// </summary>
        Nullable<Guid> ModifiedBy { get; set; }

        /// <summary>
        ///     The ModifiedOn property.
        ///     Gets or sets the ModifiedOn value.
        /// </summary>
        Nullable<DateTime> ModifiedOn { get; set; }

        /// <summary>
        ///     The GeneratedOn property.
        ///     Gets or sets the GeneratedOn value.
        /// </summary>
        Nullable<DateTime> GeneratedOn { get; set; }

        /// <summary>
        ///     The IsDeleted property.
        ///     Gets or sets the IsDeleted value.
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        ///     The CurrencyId property.
        ///     Gets or sets the CurrencyId value.
        /// </summary>
        Guid CurrencyId { get; set; }

        /// <summary>
        ///     The ExchangeRate property.
        ///     Gets or sets the ExchangeRate value.
        /// </summary>
        decimal ExchangeRate { get; set; }

        /// <summary>
        ///     The ChargeLines associated with this invoice.
        /// </summary>
        IList<IChargeLineData> ChargeLines { get; set; }

        /// <summary>
        /// Charge lines on an invoice can be from multiple shipments. Therefore instead of using the
        /// shipments to filter lists of charge lines when a user wants to view all charge lines on 
        /// an invoice we instead use this flag to identify these key, consolidated invoice.
        /// </summary>
        bool IsConsolidated { get; set; }

        /// <summary>
        /// Populated when this invoice is consolidated from a date range of Sales.
        /// </summary>
        Nullable<DateTime> SalesCreatedFrom { get; set; }

        /// <summary>
        /// Populated when this invoice is consolidated from a date range of Sales.
        /// </summary>
        Nullable<DateTime> SalesCreatedTo { get; set; }
    }
}
