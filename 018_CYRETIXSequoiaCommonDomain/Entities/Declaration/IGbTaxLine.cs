using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Model of a GB Tax Line
    /// </summary>
    public interface IGbTaxLine : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set the method of payment
        /// </summary>
        ITaxPaymentMethodLookup MethodOfPayment { get; set; }

        /// <summary>
        /// Get or set the override code
        /// </summary>
        ITaxOverrideCodeLookup OverrideCode { get; set; }

        /// <summary>
        /// Get or set the tax rate
        /// </summary>
        ITaxRateLookup TaxRate { get; set; }

        /// <summary>
        /// Get or set the tax type
        /// </summary>
        ITaxTypeLookup TaxType { get; set; }
    }
}
