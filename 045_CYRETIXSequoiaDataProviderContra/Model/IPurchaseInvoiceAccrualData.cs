namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// PurchaseInvoiceAccrualData DataProvider contract class
    /// </summary>    
    public interface IPurchaseInvoiceAccrualData
    {
		/// <summary>
        /// Gets or sets the PurchaseInvoiceId
        /// </summary>
        Guid? PurchaseInvoiceId { get; set; }
        
		/// <summary>
        /// Gets or sets the SupplierId
        /// </summary>
        Guid SupplierId { get; set; }
        
		/// <summary>
        /// Gets or sets the Reference
        /// </summary>
		string Reference { get; set; }
        
		/// <summary>
        /// Gets or sets the ChargeCode
        /// </summary>
		string ChargeCode { get; set; }
        
		/// <summary>
        /// Gets or sets the Master
        /// </summary>
		string Master { get; set; }
        
		/// <summary>
        /// Gets or sets the House
        /// </summary>
		string House { get; set; }
        
		/// <summary>
        /// Gets or sets the Split
        /// </summary>
		string Split { get; set; }
        
		/// <summary>
        /// Gets or sets the AccrualCurrencyCode
        /// </summary>
		string AccrualCurrencyCode { get; set; }
        
		/// <summary>
        /// Gets or sets the AccrualAmount
        /// </summary>
		decimal AccrualAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the AccrualVat
        /// </summary>
		string AccrualVat { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualCostId
        /// </summary>
		Guid? ActualCostId { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualCostStatusId
        /// </summary>
		Guid? ActualCostStatusId { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualAmount
        /// </summary>
		decimal? ActualAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualCurrency
        /// </summary>
		Guid? ActualCurrency { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualGbpAmount
        /// </summary>
		decimal? ActualGbpAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualVatAmount
        /// </summary>
		decimal? ActualVatAmount { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualVatCodeId
        /// </summary>
		Guid? ActualVatCodeId { get; set; }
        
		/// <summary>
        /// Gets or sets the AccrualId
        /// </summary>
        Guid AccrualId { get; set; }

        /// <summary>
        /// Gets or sets the ApportionmentMode
        /// </summary>
        int ApportionmentMode { get; set; }
	}
}
