/*
 * Describes one row of a final supplementary declaration report: declaration type, movement and
 * local reference numbers, tax point date, importer name and EORI, and job reference.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    /// <summary>
    /// The class is internal, so code outside this assembly sees rows only through
    /// ICdsFinalSupplementaryDeclarationReportDataRow.
    /// </summary>
    [Implements(typeof (ICdsFinalSupplementaryDeclarationReportDataRow), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    internal class CdsFinalSupplementaryDeclarationReportDataRow : ICdsFinalSupplementaryDeclarationReportDataRow
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string DeclarationType { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime TaxPointDate { get; set; }
        public string ImporterName { get; set; }
        public string ImporterEori { get; set; }
        public string JobReference { get; set; }
    }
}
