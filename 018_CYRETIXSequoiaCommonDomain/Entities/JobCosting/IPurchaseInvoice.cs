/*
 * Describes a supplier purchase invoice: its status, invoice numbers, currency and amounts, audit
 * and reconciliation stamps, and a list of IPurchaseInvoiceAccrual lines.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IPurchaseInvoice : ISequoiaEntity, IUniqueIdentifier
    {
        IPurchaseInvoiceStatusLookup PurchaseInvoiceStatus { get; set; }
        IAccountLookup Supplier { get; set; }
        string InternalReference { get; set; }
        string InvoiceNumber { get; set; }
        DateTime InvoiceDate { get; set; }
        string SupplierAccountCode { get; set; }
        ICurrencyLookup Currency { get; set; }
        decimal ExchangeRate { get; set; }
        decimal NetAmount { get; set; }
        decimal VatAmount { get; set; }
        /// <summary>
        /// IsReconciled is kept apart from the nullable ReconciledOn and ReconciledBy, so the flag
        /// and the stamps are separate fields that must be kept in step.
        /// </summary>
        bool IsReconciled { get; set; }
        /// <summary>
        /// Deletion is a flag on the record, as it is on IJobHeader.
        /// </summary>
        bool IsDeleted { get; set; }
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        DateTime? ReconciledOn { get; set; }
        Guid? ReconciledBy { get; set; }

        IList<IPurchaseInvoiceAccrual> PurchaseInvoiceAccruals { get; set; }

        string AccountReference { get; set; }
    }
}
