#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The CFSP Supplementary Summary data transfer object.
    /// </summary>
    public interface ICfspSupplementarySummaryData
    {
        /// <summary>
        ///     The CFSP Supplementary Summary identifier
        /// </summary>
        Guid CfspSupplementarySummaryId { get; set; }

        /// <summary>
        ///     The CFSP Frontier Summary identifier
        /// </summary>
        Guid CfspFrontierSummaryId { get; set; }

        /// <summary>
        ///     The ISDS or FSD Declaration identifier
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     The FSD Declaration identifier which the ISDS reports on.
        ///     This will be null for an ISDS.
        /// </summary>
        Guid? FsdDeclarationId { get; set; }

        /// <summary>
        ///     The date and time that the declaration SHOULD have been reported by
        /// </summary>
        DateTime? ReportingDueDate { get; set; }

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
