using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb tax line data.
    /// </summary>
    public interface IGbTaxLineData
    {
        /// <summary>
        /// Gets or sets the gb tax line identifier.
        /// </summary>
        /// <value>The gb tax line identifier.</value>
        Guid GbTaxLineId { get; set; }
        /// <summary>
        /// Gets or sets the method of payment identifier.
        /// </summary>
        /// <value>The method of payment identifier.</value>
        Guid? MethodOfPaymentId { get; set; }
        /// <summary>
        /// Gets or sets the override code identifier.
        /// </summary>
        /// <value>The override code identifier.</value>
        Guid? OverrideCodeId { get; set; }
        /// <summary>
        /// Gets or sets the tax rate identifier.
        /// </summary>
        /// <value>The tax rate identifier.</value>
        Guid? TaxRateId { get; set; }
        /// <summary>
        /// Gets or sets the tax type identifier.
        /// </summary>
        /// <value>The tax type identifier.</value>
        Guid TaxTypeId { get; set; }
    }
}
