/*
 * Plain data record of two reporting times, an authorised trader id, an optional FSD declaration
 * id and a branch reference code. All members are unchecked auto-properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public class CfspOrphanedSupplementarySummary : ICfspOrphanedSupplementarySummary
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public DateTime? ReportingDueTime { get; set; }
        public DateTime? ReportingAcceptanceDate { get; set; }
        public Guid AuthorisedTraderId { get; set; }
        /// <summary>
        /// Nullable, so the record can exist with no FSD declaration linked. AuthorisedTraderId
        /// above is not nullable and defaults to Guid.Empty.
        /// </summary>
        public Guid? FsdDeclarationId { get; set; }
        public string BranchReferenceCode { get; set; }
    }
}
