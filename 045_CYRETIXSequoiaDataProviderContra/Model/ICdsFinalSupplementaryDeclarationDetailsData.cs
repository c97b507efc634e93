namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds final supplementary declaration details data interface.
    /// </summary>
    public interface ICdsFinalSupplementaryDeclarationDetailsData
    {
        /// <summary>
        ///     Gets or sets the cds final supplementary declaration details id.
        /// </summary>
        Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }

        /// <summary>
        ///     Gets or sets the cds declaration id.
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the authorised trader eori.
        /// </summary>
        string AuthorisedTraderEori { get; set; }

        /// <summary>
        ///     Gets or sets the reporting period.
        /// </summary>
        DateTime ReportingPeriod { get; set; }

        /// <summary>
        ///     Gets or sets the branch reference.
        /// </summary>
        string BranchReference { get; set; }
    }
}
