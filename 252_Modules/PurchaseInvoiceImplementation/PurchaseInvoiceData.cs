/*
 * Holds one purchase invoice header with its amounts, reconciliation and audit fields and its list
 * of accruals, as plain settable properties behind IPurchaseInvoiceData.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation
{
    public class PurchaseInvoiceData:IPurchaseInvoiceData
    {
        public Guid PurchaseInvoiceId { get; set; }
        public Guid PurchaseInvoiceStatusId { get; set; }
        public Guid SupplierId { get; set; }
        public Guid CurrencyId { get; set; }
        public string InternalReference { get; set; }
        public string InvoiceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string SupplierAccountCode { get; set; }
        /// <summary>
        /// No relation between ExchangeRate, NetAmount and VatAmount is computed or checked here.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public decimal NetAmount { get; set; }
        public decimal VatAmount { get; set; }
        /// <summary>
        /// IsReconciled and the nullable ReconciledOn and ReconciledBy are separate fields; nothing
        /// here keeps them consistent.
        /// </summary>
        public bool IsReconciled { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ReconciledOn { get; set; }
        public Guid? ReconciledBy { get; set; }
        /// <summary>
        /// Not initialised here, so it is null until a caller assigns a list.
        /// </summary>
        public IList<IPurchaseInvoiceAccrualData> PurchaseInvoiceAccruals { get; set; }
        public string AccountReference { get; set; }
    }
}
