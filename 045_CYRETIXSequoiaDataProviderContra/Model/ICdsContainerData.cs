namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds container data interface.   
    /// </summary>
    public interface ICdsContainerData
    {
        /// <summary>
        ///     Gets or sets the number.
        /// </summary>
        string Number { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
