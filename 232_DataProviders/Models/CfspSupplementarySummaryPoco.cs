/*
 * Maps one row of the Declaration.CfspSupplementarySummary table. Each row hangs off a frontier
 * summary and a declaration, with an optional FSD declaration id and reporting due and acceptance
 * dates. The key is supplied by the caller, since autoIncrement is false.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[CfspSupplementarySummary]")]
    [PrimaryKey("CfspSupplementarySummaryId", autoIncrement = false)]
    public class CfspSupplementarySummaryPoco
    {
        [Column("CfspSupplementarySummaryID")]
        public Guid CfspSupplementarySummaryId { get; set; }

        /// <summary>
        /// This column name is the same as the key column of the CfspFrontierSummary mapping, and
        /// it is non-nullable here.
        /// </summary>
        [Column("CfspFrontierSummaryID")]
        public Guid CfspFrontierSummaryId { get; set; }
        
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        
        [Column("FsdDeclarationID")]
        public Guid? FsdDeclarationId { get; set; }

        [Column("ReportingDueDate")]
        public DateTime? ReportingDueDate { get; set; }

        [Column("ReportingAcceptanceDate")]
        public DateTime? ReportingAcceptanceDate { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
