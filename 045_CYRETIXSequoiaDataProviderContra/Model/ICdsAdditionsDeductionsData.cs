namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds additions deductions data interface.
       /// </summary>
    public interface ICdsAdditionsDeductionsData
    {
        /// <summary>
        ///     Gets or sets the currency.
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        ///     Gets or sets the amount.
        /// </summary>
        decimal? Amount { get; set; }

        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
