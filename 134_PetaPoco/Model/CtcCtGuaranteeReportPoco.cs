/*
 * PetaPoco mapping of [Ctc].[CtcCtGuaranteeReport], whose rows hold a report's id and location,
 * completion percentage, two timestamps and an attempt count.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// With autoIncrement=false, the row key comes from CtcCtGuaranteeReportId as set in code, not
    /// from the database.
    /// </summary>
    [TableName("[Ctc].[CtcCtGuaranteeReport]")]
    [PrimaryKey("CtcCtGuaranteeReportID", autoIncrement=false)]
    public class CtcCtGuaranteeReportPoco
    {
        [Column("CtcCtGuaranteeReportID")]
        public Guid CtcCtGuaranteeReportId { get; set; }

        [Column("ReportID")]
        public Guid ReportId { get; set; }

        [Column("ReportLocation")]
        public string ReportLocation { get; set; }

        [Column("CompletionPercentage")]
        public int? CompletionPercentage { get; set; }

        [Column("HeliosNotifiedComplete")]
        public DateTime? HeliosNotifiedComplete { get; set; }

        [Column("LastUpdatedAt")]
        public DateTime? LastUpdatedAt { get; set; }

        /// <summary>
        /// Non-nullable, unlike the percentage and timestamps here, so every row written carries a
        /// value, 0 when unset.
        /// </summary>
        [Column("ProcessAttempts")]
        public int ProcessAttempts { get; set; }
    }
}
