using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb item amendment tax line response.
    /// </summary>
    public interface IGbItemAmendmentTaxlineResponseData
    {
        /// <summary>
        /// Gets or sets the gb item amendment tax line response identifier.
        /// </summary>
        /// <value>The gb item amendment tax line response identifier.</value>
        Guid GbItemAmendmentTaxlineResponseId { get; set; }
        /// <summary>
        /// Gets or sets the previous tax rate identifier.
        /// </summary>
        /// <value>The previous tax rate identifier.</value>
        Guid? PreviousTaxRateId { get; set; }
        /// <summary>
        /// Gets or sets the current tax rate identifier.
        /// </summary>
        /// <value>The current tax rate identifier.</value>
        Guid? CurrentTaxRateId { get; set; }
        /// <summary>
        /// Gets or sets the previous tax override code identifier.
        /// </summary>
        /// <value>The previous tax override code identifier.</value>
        Guid? PreviousTaxOverrideCodeId { get; set; }
        /// <summary>
        /// Gets or sets the current tax override code identifier.
        /// </summary>
        /// <value>The current tax override code identifier.</value>
        Guid? CurrentTaxOverrideCodeId { get; set; }
        /// <summary>
        /// Gets or sets the previous tax type identifier.
        /// </summary>
        /// <value>The previous tax type identifier.</value>
        Guid? PreviousTaxTypeId { get; set; }
        /// <summary>
        /// Gets or sets the current tax type identifier.
        /// </summary>
        /// <value>The current tax type identifier.</value>
        Guid? CurrentTaxTypeId { get; set; }
        /// <summary>
        /// Gets or sets the previous method of payment identifier.
        /// </summary>
        /// <value>The previous method of payment identifier.</value>
        Guid? PreviousMethodOfPaymentId { get; set; }
        /// <summary>
        /// Gets or sets the current method of payment identifier.
        /// </summary>
        /// <value>The current method of payment identifier.</value>
        Guid? CurrentMethodOfPaymentId { get; set; }
        /// <summary>
        /// Gets or sets the previous base quantity.
        /// </summary>
        /// <value>The previous base quantity.</value>
        decimal? PreviousBaseQuantity { get; set; }
        /// <summary>
        /// Gets or sets the current base quantity.
        /// </summary>
        /// <value>The current base quantity.</value>
        decimal? CurrentBaseQuantity { get; set; }
        /// <summary>
        /// Gets or sets the previous revenue amount.
        /// </summary>
        /// <value>The previous revenue amount.</value>
        decimal? PreviousRevenueAmount { get; set; }
        /// <summary>
        /// Gets or sets the current revenue amount.
        /// </summary>
        /// <value>The current revenue amount.</value>
        decimal? CurrentRevenueAmount { get; set; }
        /// <summary>
        /// Gets or sets the previous tax base amount.
        /// </summary>
        /// <value>The previous tax base amount.</value>
        decimal? PreviousTaxBaseAmount { get; set; }
        /// <summary>
        /// Gets or sets the current tax base amount.
        /// </summary>
        /// <value>The current tax base amount.</value>
        decimal? CurrentTaxBaseAmount { get; set; }
    }
}
