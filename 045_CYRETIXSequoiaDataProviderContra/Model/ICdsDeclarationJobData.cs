namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration job data interface.    
    /// </summary>
    public interface ICdsDeclarationJobData
    {
        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the job reference.
        /// </summary>
        string JobReference { get; set; }

        /// <summary>
        ///     Gets or sets the job header id.
        /// </summary>
        Guid JobHeaderId { get; set; }
    }
}
