namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds declaration routing country data interface.   
    /// </summary>
    public interface ICdsDeclarationRoutingCountryData
    {
        /// <summary>
        ///     Gets or sets the country.
        /// </summary>
        string Country { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
