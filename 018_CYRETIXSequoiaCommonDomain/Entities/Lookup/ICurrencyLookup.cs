namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A currency lookup interface
    /// </summary>
    public interface ICurrencyLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Name for a currency lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the Code for a currency lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Symbol for a currency lookup instance
        /// </summary>
        string Symbol { get; set; }
    }
}
