/*
 * Maps one row of the Declaration.AcceptanceSummary table, tying an acceptance record to a SAD
 * header through SadheaderId. It also carries entry identifiers and a set of payable and paid
 * revenue amounts. The Guid key is not auto-incremented, so AcceptanceSummaryId must be set by the
 * caller before an insert.
 */
using System;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[AcceptanceSummary]")]
    [PrimaryKey("AcceptanceSummaryId", autoIncrement = false)]
    public class AcceptanceSummaryPoco
    {
        [Column("AcceptanceSummaryID")]
        public Guid AcceptanceSummaryId { get; set; }
        /// <summary>
        /// This is a non-nullable Guid, so if it is never assigned it holds Guid.Empty rather than
        /// null.
        /// </summary>
        [Column("SadheaderID")]
        public Guid SadheaderId { get; set; }
        [Column("AcceptanceTime")]
        public DateTime? AcceptanceTime { get; set; }
        [Column("EntryEpuNumber")]
        public string EntryEpuNumber { get; set; }
        [Column("EntryNumber")]
        public string EntryNumber { get; set; }
        [Column("EntryRouteID")]
        public Guid? EntryRouteId { get; set; }
        [Column("StatusOfExportEntryID")]
        public Guid? StatusOfExportEntryId { get; set; }
        [Column("Mrn")]
        public string Mrn { get; set; }
        /// <summary>
        /// Each amount is a nullable decimal, so a NULL column comes back as null instead of zero.
        /// That keeps "not reported" distinct from an actual zero charge.
        /// </summary>
        [Column("VatPayable")]
        public decimal? VatPayable { get; set; }
        [Column("VatPaid")]
        public decimal? VatPaid { get; set; }
        [Column("CustomsDutyPayable")]
        public decimal? CustomsDutyPayable { get; set; }
        [Column("DutyPaid")]
        public decimal? DutyPaid { get; set; }
        [Column("OtherRevenue")]
        public decimal? OtherRevenue { get; set; }
        [Column("OtherRevenuePaid")]
        public decimal? OtherRevenuePaid { get; set; }
        [Column("RevenuePayable")]
        public decimal? RevenuePayable { get; set; }
        [Column("RevenuePaid")]
        public decimal? RevenuePaid { get; set; }
        /// <summary>
        /// The Column string is what binds this property to its column. Renaming the property
        /// leaves the mapping intact, but editing the quoted name breaks it.
        /// </summary>
        [Column("DeferedRevenue")]
        public decimal? DeferedRevenue { get; set; }
        [Column("ImmediateRevenue")]
        public decimal? ImmediateRevenue { get; set; }
        [Column("EntryVersionNumber")]
        public string EntryVersionNumber { get; set; }
        [Column("IcsCodeID")]
        public Guid? IcsCodeId { get; set; }
        [Column("EntryTime")]
        public DateTime? EntryTime { get; set; }
    }
}
