namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds fiscal reference data interface.  
    /// </summary>
    public interface ICdsFiscalReferenceData
    {
        /// <summary>
        ///     Gets or sets the role.
        /// </summary>
        string Role { get; set; }

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
