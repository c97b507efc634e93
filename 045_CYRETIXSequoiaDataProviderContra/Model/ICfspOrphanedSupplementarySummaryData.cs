using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The CFSP Orphaned Supplementary Summary data transfer object.
    /// </summary>
    public interface ICfspOrphanedSupplementarySummaryData
    {
        /// <summary>
        ///     The CFSP Orphaned Supplementary Summary identifier
        /// </summary>
        Guid CfspOrphanedSupplementarySummaryId { get; set; }

        /// <summary>
        ///     The ISD which has been uploaded and TAD accepted but not yet reported on by a FSD or ISDS.
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     The FSD which is not passed all relevant consistency checks required for acceptance.
        /// </summary>
        Guid? FsdDeclarationId { get; set; }

        /// <summary>
        ///     The authorised trader identifier
        /// </summary>
        Guid AuthorisedTraderId { get; set; }

        /// <summary>
        ///     The datetime of when the FSD needs to be reported on by
        /// </summary>
        DateTime? ReportingDueTime { get; set; }

        /// <summary>
        ///     The accpetance date of the FSD.
        /// </summary>
        DateTime? ReportingAcceptanceDate { get; set; }

        /// <summary>
        ///     The reference from the branch naming
        /// </summary>
        string BranchReferenceCode { get; set; }
    }
}
