namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The CDS declarations for ctc movement data interface.
    /// </summary>
    public interface ICdsDeclarationsForCtcMovementData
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
        ///     Gets or sets the declaration ucr.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     Gets or sets the trader reference.
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        ///     Gets or sets the packages.
        /// </summary>
        int Packages { get; set; }

        /// <summary>
        ///     Gets or sets the gross weight.
        /// </summary>
        decimal? GrossWeight { get; set; }
    }
}
