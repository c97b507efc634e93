/*
 * Holds a declaration's acceptance summary. It records acceptance and entry times, the entry
 * number, EPU and version, the MRN, entry route and export status lookups, an ICS code, and a set
 * of revenue, duty and VAT amounts. Every amount is a nullable decimal, so an amount that was
 * never set reads as null rather than zero.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    public  class GbSadAcceptanceSummary : IGbSadAcceptanceSummary
    {        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public DateTime? AcceptanceTime { get; set; }
        public DateTime? EntryTime { get; set; }
        public string EntryNumber { get; set; }
        public string EntryEpuNumber { get; set; }
        public string EntryVersionNumber { get; set; }
        public string Mrn { get; set; }
        /// <summary>
        /// Each amount is stored on its own. Nothing here keeps RevenuePayable equal to a sum of
        /// the other payable amounts, or RevenuePaid equal to DutyPaid plus VatPaid plus
        /// OtherRevenuePaid.
        /// </summary>
        public decimal? RevenuePayable { get; set; }
        public IEntryRouteLookup EntryRoute { get; set; }
        public IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }
        public decimal? DeferedRevenue { get; set; }
        public decimal? CustomsDutyPayable { get; set; }
        public decimal? ImmediateRevenue { get; set; }
        public decimal? VatPayable { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? OtherRevenue { get; set; }
        public decimal? RevenuePaid { get; set; }
        public string IcsCode { get; set; }
    }
}
