/*
 * Summary record tying a declaration to an authorised trader by Guid, with an optional tax point
 * date, a supplementary declaration count and a branch code; it has no behaviour.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class CfspDeclarationFrontierSummary : ICfspDeclarationFrontierSummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid DeclarationId { get; set; }
        public Guid AuthorisedTraderId { get; set; }
        public DateTime? TaxPointDate { get; set; }
        /// <summary>
        /// Nullable link; when null, this summary has no IsdDueReportedOnFsdId reference.
        /// </summary>
        public Guid? IsdDueReportedOnFsdId { get; set; }
        public int SupplementaryDeclarationCount { get; set; }
        public string BranchReferenceCode { get; set; }
    }
}
