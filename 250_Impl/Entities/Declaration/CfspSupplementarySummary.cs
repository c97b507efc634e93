/*
 * Row beneath a frontier summary, linked back through CfspFrontierSummaryId, that records one
 * declaration's reporting due time and acceptance date; both dates are nullable, so either may be
 * unset.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class CfspSupplementarySummary : ICfspSupplementarySummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid CfspFrontierSummaryId { get; set; }
        public Guid DeclarationId { get; set; }
        public DateTime? ReportingDueTime { get; set; }
        public DateTime? ReportingAcceptanceDate { get; set; }
        public string BranchReferenceCode { get; set; }
    }
}
