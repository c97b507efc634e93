#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The CFSP Frontier Summary data transfer object.
    /// </summary>
    public interface ICfspFrontierSummaryData
    {
        /// <summary>
        ///     The CFSP Frontier Summary identifier
        /// </summary>
        Guid CfspFrontierSummaryId { get; set; }

        /// <summary>
        ///     The authorised trader identifier
        /// </summary>
        Guid AuthorisedTraderId { get; set; }

        /// <summary>
        ///     The declaration identifier
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     The CFSP Import Summary Declaration (ISD) identifier due to be reported on the
        ///     Import Summary Declaration Supplementary Declaration (ISDS)
        /// </summary>
        Guid? IsdDueReportedOnFsdId { get; set; }

        /// <summary>
        ///     The Tax Point Date. The utc date time when the goods physically crossed the frontier into the UK
        /// </summary>
        DateTime? TaxPointDate { get; set; }

        /// <summary>
        ///     The number of ISDS imports reported against this ISD. Default of 0
        /// </summary>
        int SupplementaryDeclarationCount { get; set; }

        /// <summary>
        ///     The reference from the branch naming
        /// </summary>
        string BranchReferenceCode { get; set; }
    }
}
