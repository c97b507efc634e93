/*
 * Declares a settable contract for a declaration acceptance summary: acceptance and entry times,
 * entry and reference identifiers, route and export-status lookups, and revenue, duty and VAT
 * amounts. It holds no logic, so any link between the payable and paid amounts is left to
 * implementations.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// SAD Acceptance Summary interface
    /// </summary>
    public interface IGbSadAcceptanceSummary : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Nullable, so implementations can leave either time unset.
        /// </summary>
        DateTime? AcceptanceTime { get; set; }

        DateTime? EntryTime { get; set; }

        string EntryNumber { get; set; }

        string EntryEpuNumber { get; set; }

        string EntryVersionNumber { get; set; }

        string Mrn { get; set; }

        decimal? RevenuePayable { get; set; }

        /// <summary>
        /// Typed lookup references rather than raw codes.
        /// </summary>
        IEntryRouteLookup EntryRoute { get; set; }

        IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }

        /// <summary>
        /// Every amount is a nullable decimal, so an unset amount stays distinct from zero.
        /// </summary>
        decimal? DeferedRevenue { get; set; }

        decimal? CustomsDutyPayable { get; set; }

        decimal? ImmediateRevenue { get; set; }

        decimal? VatPayable { get; set; }

        decimal? DutyPaid { get; set; }

        decimal? VatPaid { get; set; }

        decimal? OtherRevenuePaid { get; set; }

        decimal? OtherRevenue { get; set; }

        decimal? RevenuePaid { get; set; }

        string IcsCode { get; set; }
    }
}
