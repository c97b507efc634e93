namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration information data interface.
    /// </summary>
    public interface ICdsDeclarationInformationData
    {
        /// <summary>
        ///     Gets or sets the cds declaration id.
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration ucr.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     Gets or sets the internal declaration type id.
        /// </summary>
        Guid InternalDeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration status id.
        /// </summary>
        Guid DeclarationStatusId { get; set; }

        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether trader dress rehearsal.
        /// </summary>
        bool IsTraderDressRehearsal { get; set; }

        /// <summary>
        ///     Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the acceptance date.
        /// </summary>
        DateTime? AcceptanceDate { get; set; }

        /// <summary>
        ///     Gets or sets the final supplementary declaration details.
        /// </summary>
        ICdsFinalSupplementaryDeclarationDetailsData FinalSupplementaryDeclarationDetails { get; set; }

        /// <summary>
        ///     Gets or sets the master ucr.
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        ///     Gets or sets the packages.
        /// </summary>
        int? Packages { get; set; }

        /// <summary>
        ///     Gets or sets the gross mass.
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        ///     Gets or sets the created on.
        /// </summary>
        DateTime CreatedOn { get; set; }
    }
}
