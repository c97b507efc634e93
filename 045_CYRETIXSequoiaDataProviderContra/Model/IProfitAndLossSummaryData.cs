namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// ProfitAndLossSummaryData DataProvider contract class
    /// </summary>    
    public interface IProfitAndLossSummaryData
    {
		/// <summary>
        /// Gets or sets the JobCostingHeaderId
        /// </summary>
        Guid JobCostingHeaderId { get; set; }
        
		/// <summary>
        /// Gets or sets the ParentId
        /// </summary>
		Guid? ParentId { get; set; }
        
		/// <summary>
        /// Gets or sets the ParentType
        /// </summary>
		string ParentType { get; set; }
        
		/// <summary>
        /// Gets or sets the Type
        /// </summary>
		string Type { get; set; }
        
		/// <summary>
        /// Gets or sets the Mode
        /// </summary>
		string Mode { get; set; }
        
		/// <summary>
        /// Gets or sets the Reference
        /// </summary>
		string Reference { get; set; }
        
		/// <summary>
        /// Gets or sets the ConsolidationReference
        /// </summary>
		string ConsolidationReference { get; set; }
        
		/// <summary>
        /// Gets or sets the CustomerName
        /// </summary>
		string CustomerName { get; set; }
        
		/// <summary>
        /// Gets or sets the CustomerShortCode
        /// </summary>
		string CustomerShortCode { get; set; }
        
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
        /// Gets or sets the Origin
        /// </summary>
		string Origin { get; set; }
        
		/// <summary>
        /// Gets or sets the Destination
        /// </summary>
		string Destination { get; set; }
        
		/// <summary>
        /// Gets or sets the Accruals
        /// </summary>
		decimal? Accruals { get; set; }
        
		/// <summary>
        /// Gets or sets the ActualCosts
        /// </summary>
		decimal? ActualCosts { get; set; }
        
		/// <summary>
        /// Gets or sets the OutstandingSales
        /// </summary>
		decimal? OutstandingSales { get; set; }
        
		/// <summary>
        /// Gets or sets the InvoicedSales
        /// </summary>
		decimal? InvoicedSales { get; set; }
        
		/// <summary>
        /// Gets or sets the ProfitLoss
        /// </summary>
		decimal? ProfitLoss { get; set; }
        
		/// <summary>
        /// Gets or sets the State
        /// </summary>
		string State { get; set; }
        
		/// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
		DateTime CreatedOn { get; set; }
        
	}
}
