namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// PurchaseInvoiceData DataProvider contract class
    /// </summary>    
    public interface IPurchaseInvoiceData
    {
		/// <summary>
        /// Gets or sets the PurchaseInvoiceId
        /// </summary>
        Guid PurchaseInvoiceId { get; set; }
        
		/// <summary>
        /// Gets or sets the PurchaseInvoiceStatusId
        /// </summary>
        Guid PurchaseInvoiceStatusId { get; set; }
        
		/// <summary>
        /// Gets or sets the SupplierId
        /// </summary>
        Guid SupplierId { get; set; }
        
		/// <summary>
        /// Gets or sets the CurrencyId
        /// </summary>
        Guid CurrencyId { get; set; }
        
		/// <summary>
        /// Gets or sets the InternalReference
        /// </summary>
		string InternalReference { get; set; }
        
		/// <summary>
        /// Gets or sets the InvoiceNumber
        /// </summary>
		string InvoiceNumber { get; set; }
        
		/// <summary>
        /// Gets or sets the InvoiceDate
        /// </summary>
		DateTime InvoiceDate { get; set; }
        
		/// <summary>
        /// Gets or sets the SupplierAccountCode
        /// </summary>
		string SupplierAccountCode { get; set; }
        
		/// <summary>
        /// Gets or sets the ExchangeRate
        /// </summary>
		decimal ExchangeRate { get; set; }
        
		/// <summary>
        /// Gets or sets the NetAmount
        /// </summary>
		decimal NetAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the VatAmount
        /// </summary>
		decimal VatAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the IsReconciled
        /// </summary>
		bool IsReconciled { get; set; }

        /// <summary>
        /// Get or sets a value indictaing whether the records is deleted or not
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ReconciledOn
        /// </summary>
        DateTime? ReconciledOn { get; set; }

        /// <summary>
        /// Gets or sets the ReconciledBy
        /// </summary>
        Guid? ReconciledBy { get; set; }

        /// <summary>
        /// Gets or sets the PurchaseInvoiceAccruals
        /// </summary>
        IList<IPurchaseInvoiceAccrualData> PurchaseInvoiceAccruals { get; set; }

        /// <summary>
        /// Gets or sets the job busniess unit specific account reference
        /// </summary>
        string AccountReference { get; set; }
    }
}
