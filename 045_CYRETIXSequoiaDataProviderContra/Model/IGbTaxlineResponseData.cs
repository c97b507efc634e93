using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb taxline response model.
    /// </summary>
    public interface IGbTaxlineResponseData
    {
        /// <summary>
        /// Gets or sets the tax line response identifier.
        /// </summary>
        /// <value>The tax line response identifier.</value>
        Guid TaxLineResponseId { get; set; }
        /// <summary>
        /// Gets or sets the tax rate identifier.
        /// </summary>
        /// <value>The tax rate identifier.</value>
        Guid? TaxRateId { get; set; }
        /// <summary>
        /// Gets or sets the tax override identifier.
        /// </summary>
        /// <value>The tax override identifier.</value>
        Guid? TaxOverrideId { get; set; }
        /// <summary>
        /// Gets or sets the tax type identifier.
        /// </summary>
        /// <value>The tax type identifier.</value>
        Guid? TaxTypeId { get; set; }
        /// <summary>
        /// Gets or sets the tax payment method identifier.
        /// </summary>
        /// <value>The tax payment method identifier.</value>
        Guid? TaxPaymentMethodId { get; set; }
        /// <summary>
        /// Gets or sets the tax revenue.
        /// </summary>
        /// <value>The tax revenue.</value>
        decimal? TaxRevenue { get; set; }
        /// <summary>
        /// Gets or sets the previous tax revenue.
        /// </summary>
        /// <value>The previous tax revenue.</value>
        decimal? PreviousTaxRevenue { get; set; }
    }
}
