namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds declaration seal data interface.  
    /// </summary>
    public interface ICdsDeclarationSealData
    {
        /// <summary>
        ///     Gets or sets the identification number.
        /// </summary>
        string IdentificationNumber { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
