/*
 * Entity contract for one row of a final supplementary declaration report.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsFinalSupplementaryDeclarationReportDataRow : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationType { get; set; }
        string MovementReferenceNumber { get; set; }
        string LocalReferenceNumber { get; set; }
        /// <summary>
        /// TaxPointDate is non-nullable here, unlike the nullable TaxPointDate on
        /// ICdsDeclarationSearch, so a missing value must be handled before a row is built.
        /// </summary>
        DateTime TaxPointDate { get; set; }
        string ImporterName { get; set; }
        string ImporterEori { get; set; }
        string JobReference { get; set; }
    }
}
