namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;

    // Represents an entity that reports upon Supp declarations that cannot currently be reported (due to missing FSD's)
    public interface ICfspOrphanedSupplementarySummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the reporting due time.
        /// </summary>
        /// <value>
        /// The reporting due time.
        /// </value>
        DateTime? ReportingDueTime { get; set; }

        /// <summary>
        /// Gets or sets the reporting acceptance date.
        /// </summary>
        /// <value>
        /// The reporting acceptance date.
        /// </value>
        DateTime? ReportingAcceptanceDate { get; set; }

        /// <summary>
        /// Gets or sets the authorised trader id.
        /// </summary>
        /// <value>
        /// The authorised trader id.
        /// </value>
        Guid AuthorisedTraderId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the finanical summary to which the supplementary declaration relates.
        /// </summary>
        /// <value>
        /// The FSD declaration identifier.
        /// </value>
        Guid? FsdDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the crms branch reference
        /// </summary>
        string BranchReferenceCode { get; set; }
    }
}
