namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds authorisation holder data interface.
       /// </summary>
    public interface ICdsAuthorisationHolderData
    {
        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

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
