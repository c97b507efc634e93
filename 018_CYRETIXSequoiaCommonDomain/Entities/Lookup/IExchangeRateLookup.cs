namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An exchange rate lookup interface
    /// </summary>
    public interface IExchangeRateLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the CurrencyCode for an exchange rate lookup instance
        /// </summary>
        string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the Rate for an exchange rate lookup instance
        /// </summary>
        decimal Rate { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom for an exchange rate lookup instance
        /// </summary>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the ValidTo for an exchange rate lookup instance
        /// </summary>
        DateTime? ValidTo { get; set; }
    }
}
