/*
 * Maps one row of the Declaration.CfspFrontierSummary table, linking a declaration to an
 * authorised trader. The row carries an optional reporting reference, a tax point date and a count
 * of supplementary declarations. The Guid key is caller-assigned because autoIncrement is false.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[CfspFrontierSummary]")]
    [PrimaryKey("CfspFrontierSummaryId", autoIncrement = false)]
    public class CfspFrontierSummaryPoco
    {
        [Column("CfspFrontierSummaryID")]
        public Guid CfspFrontierSummaryId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("AuthorisedTraderID")]
        public Guid AuthorisedTraderId { get; set; }
       
        [Column("IsdDueReportedOnFsdID")]
        public Guid? IsdDueReportedOnFsdId { get; set; }

        [Column("TaxPointDate")]
        public DateTime? TaxPointDate { get; set; }

        /// <summary>
        /// This is a non-nullable int, so a new object starts at 0 until a value is set.
        /// </summary>
        [Column("SupplementaryDeclarationCount")]
        public int SupplementaryDeclarationCount { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
