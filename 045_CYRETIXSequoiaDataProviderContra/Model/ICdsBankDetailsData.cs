namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds bank details data interface.
       /// </summary>
    public interface ICdsBankDetailsData
    {
        /// <summary>
        ///     Gets or sets the account number.
        /// </summary>
        string AccountNumber { get; set; }

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        string Identifier { get; set; }
    }
}
