namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds customer defined information data interface.
    /// </summary>
    public interface ICdsCustomerDefinedInformationData
    {
        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     Gets or sets the value.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
