using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Entry Taxline response interface
    /// </summary>
    public interface IGbTaxlineResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set the tax rate
        /// </summary>
        ITaxRateLookup TaxRateLookup { get; set; }

        /// <summary>
        /// Get or set the tax override code
        /// </summary>
        ITaxOverrideCodeLookup TaxOverrideLookup { get; set; }

        /// <summary>
        /// Get or set the tax type
        /// </summary>
        ITaxTypeLookup TaxTypeLookup { get; set; }

        /// <summary>
        /// Get or set the tax payment method
        /// </summary>
        ITaxPaymentMethodLookup TaxPaymentMethodLookup { get; set; }

        /// <summary>
        /// Get or set the tax revenue
        /// </summary>
        decimal? TaxRevenue { get; set; }

        /// <summary>
        /// Get or set the previous tax revenue
        /// </summary>
        decimal? PreviousTaxRevenue { get; set; }
    }
}
