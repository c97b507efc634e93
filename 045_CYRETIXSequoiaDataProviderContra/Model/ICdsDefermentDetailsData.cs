namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds deferment details data interface.
    /// </summary>
    public interface ICdsDefermentDetailsData
    {
        /// <summary>
        ///     Gets or sets the first deferment.
        /// </summary>
        string FirstDeferment { get; set; }

        /// <summary>
        ///     Gets or sets the second deferment.
        /// </summary>
        string SecondDeferment { get; set; }
    }
}
