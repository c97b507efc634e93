namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsTransitGuaranteeAmountData DataProvider contract class
    /// </summary>
    public interface INctsTransitGuaranteeAmountData
    {
        /// <summary>
        /// Gets or sets the TransitGuaranteeAmountId
        /// </summary>
        Guid TransitGuaranteeAmountId { get; set; }

        /// <summary>
        /// Gets or sets the TransitGuaranteeId
        /// </summary>
        Guid TransitGuaranteeId { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom
        /// </summary>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the ValidTo
        /// </summary>
        DateTime? ValidTo { get; set; }
    }
}
