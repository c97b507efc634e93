namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using System;

    // Represents an entity that comprises data in relation to
    // a supplementary declaration for a movement submitted by a CFSP authorised trader
    public interface ICfspSupplementarySummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the identifier of the parent frontier summary to which this supplementary
        /// declaration relates
        /// </summary>
        Guid CfspFrontierSummaryId { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the ISD declaration
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the date and time, must be 20 calendar days from
        /// the end of the month in which the movement concerned is presented.
        /// e.g if presented on 13/09/15 then, 31 days + 20 days = 20/10/15
        /// </summary>
        DateTime? ReportingDueTime { get; set; }

        DateTime? ReportingAcceptanceDate { get; set; }

        /// <summary>
        /// Gets or sets the crms branch reference
        /// </summary>
        string BranchReferenceCode { get; set; }
    }
}
