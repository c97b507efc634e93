/*
 * Maps one row of the Declaration.CfspOrphanedSupplementarySummary table. The row holds the
 * declaration and authorised trader ids, an optional FSD declaration id, and reporting due and
 * acceptance dates. The Guid key is not auto-incremented and must be set before an insert.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[CfspOrphanedSupplementarySummary]")]
    [PrimaryKey("CfspOrphanedSupplementarySummaryId", autoIncrement = false)]
    public class CfspOrphanedSupplementarySummaryPoco
    {
        [Column("CfspOrphanedSupplementarySummaryID")]
        public Guid CfspOrphanedSupplementarySummaryId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        
        /// <summary>
        /// Unlike DeclarationId, this Guid is nullable, so a row can exist without an FSD
        /// declaration attached.
        /// </summary>
        [Column("FsdDeclarationID")]
        public Guid? FsdDeclarationId { get; set; }

        [Column("AuthorisedTraderID")]
        public Guid AuthorisedTraderId { get; set; }

        [Column("ReportingDueDate")]
        public DateTime? ReportingDueDate { get; set; }

        [Column("ReportingAcceptanceDate")]
        public DateTime? ReportingAcceptanceDate { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
