namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds declaration identifier data interface.
    /// </summary>
    public interface ICdsDeclarationIdentifierData
    {
        /// <summary>
        ///     Gets or sets the declaration ucr.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     Gets or sets the declaration ucr part number.
        /// </summary>
        string DeclarationUcrPartNumber { get; set; }

        /// <summary>
        ///     Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the trader reference.
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }
    }
}
