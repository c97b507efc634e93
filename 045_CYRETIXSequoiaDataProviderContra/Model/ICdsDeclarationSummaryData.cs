namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration summary data interface.
    /// </summary>
    public interface ICdsDeclarationSummaryData
    {
        /// <summary>
        ///     Gets or sets the cds declaration id.
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the created on.
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     Gets or sets the modified on.
        /// </summary>
        DateTime? ModifiedOn { get; set; }
    }
}
