namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration regime data interface.
    /// </summary>
    public interface ICdsDeclarationRegimeData
    {
        /// <summary>
        ///     Gets or sets the declaration regime id.
        /// </summary>
        Guid DeclarationRegimeId { get; set; }

        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }
    }
}
