/*
 * Declares the shape of one PurchaseInvoice list row: invoice id and status, supplier, internal
 * reference, invoice number and date, account, currency and exchange rate, amounts, reconciliation
 * figures and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's PurchaseInvoice list, as the list service returns it.
    /// </summary>
    public interface IPurchaseInvoiceListItem : IRecordIdentifier
    {
        Guid PurchaseInvoiceID { get; set; }

        Guid StatusID { get; set; }

        string Status { get; set; }

        string Supplier { get; set; }

        string InternalReference { get; set; }

        string InvoiceNumber { get; set; }

        DateTime InvoiceDate { get; set; }

        string AccountCode { get; set; }

        string Currency { get; set; }

        decimal ExchangeRate { get; set; }

        decimal NetAmount { get; set; }

        decimal VatAmount { get; set; }

        /// <summary>
        /// InvoiceTotal, ReconciledTotal and DifferenceTotal are nullable while NetAmount and
        /// VatAmount are not; nothing in the interface derives one total from the others, so each
        /// is whatever was set.
        /// </summary>
        decimal? InvoiceTotal { get; set; }

        decimal? ReconciledTotal { get; set; }

        decimal? DifferenceTotal { get; set; }

        bool IsDeleted { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        string ModifiedBy { get; set; }

        /// <summary>
        /// ReconciledOn and ReconciledBy pair a nullable time with a name, the same way ModifiedOn
        /// and ModifiedBy do.
        /// </summary>
        DateTime? ReconciledOn { get; set; }

        string ReconciledBy { get; set; }
    }
}
