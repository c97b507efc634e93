#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store an Purchase Invoice header records.
    /// </summary>
    [TableName("[JobCosting].[PurchaseInvoice]")]
    [PrimaryKey("PurchaseInvoiceID", AutoIncrement = false)]
    public class PurchaseInvoicePoco
    {
        /// <summary>
        /// Gets and Sets the Id of PurchaseInvoice.
        /// </summary>
        [Column("PurchaseInvoiceID")]
        public Guid PurchaseInvoiceId { get; set; }

        /// <summary>
        /// Gets and Sets the PurchaseInvoice status Id.
        /// </summary>
        [Column("PurchaseInvoiceStatusID")]
        public Guid PurchaseInvoiceStatusId { get; set; }

        /// <summary>
        /// Gets and Sets the Supplier Id.
        /// </summary>
        [Column("SupplierID")]
        public Guid SupplierId { get; set; }

        /// <summary>
        /// Gets and Sets the Internal Reference.
        /// </summary>
        [Column("InternalReference")]
        public string InternalReference { get; set; }

        /// <summary>
        /// Gets and Sets the Supplier Invoice Number.
        /// </summary>
        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice Date.
        /// </summary>
        [Column("InvoiceDate")]
        public DateTime InvoiceDate { get; set; }

        /// <summary>
        /// Gets and Sets the Supplier account code.
        /// </summary>
        [Column("SupplierAccountCode")]
        public string SupplierAccountCode { get; set; }

        /// <summary>
        /// Gets and Sets the Currency Id.
        /// </summary>
        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets and Sets the Currency Exchange Rate.
        /// </summary>
        [Column("ExchangeRate")]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice amount excluding VAT.
        /// </summary>
        [Column("Amount")]
        public decimal NetAmount { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice Vat amount.
        /// </summary>
        [Column("VatAmount")]
        public decimal VatAmount { get; set; }

        /// <summary>
        /// Gets and Sets the Is Reconciled flag.
        /// </summary>
        [Column("IsReconciled")]
        public bool IsReconciled { get; set; }

        /// <summary>
        /// Gets and Sets the Is Deleted flag.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets and Sets the Created On DateTime.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Created By Logon User Id.
        /// </summary>
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets and Sets the Modified On DateTime.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Modified By Logon User Id.
        /// </summary>
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }


        /// <summary>
        /// Gets and Sets the Reconciled On DateTime.
        /// </summary>
        [Column("ReconciledOn")]
        public DateTime? ReconciledOn { get; set; }

        /// <summary>
        /// Gets and Sets the Reconciled By Logon User Id.
        /// </summary>
        [Column("ReconciledBy")]
        public Guid? ReconciledBy { get; set; }

        /// <summary>
        /// Gets and Sets the Account reference.
        /// </summary>
        [Column("AccountReference")]
        public string AccountReference { get; set; }
    }
}
