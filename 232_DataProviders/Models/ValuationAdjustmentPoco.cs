/*
 * Maps a row of [Declaration].[ValuationAdjustment] for PetaPoco with a caller-assigned Guid key.
 * The four flags IsPreCIF, IsCIF, IsCandF and IsPostCIF each have their own column, so any
 * combination of them can be set on one adjustment.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[ValuationAdjustment]"), PrimaryKey("ValuationAdjustmentId", autoIncrement = false)]
    public class ValuationAdjustmentPoco
    {
        [Column("ValuationAdjustmentID")]
        public Guid ValuationAdjustmentId { get; set; }
        
        [Column("Code")]
        public string Code { get; set; }
        
        [Column("Description")]
        public string Description { get; set; }
        
        [Column("IsPreCIF")]
        public bool IsPreCIF { get; set; }
        
        [Column("IsCIF")]
        public bool IsCIF { get; set; }
        
        [Column("IsCandF")]
        public bool IsCandF { get; set; }
        
        [Column("IsPostCIF")]
        public bool IsPostCIF { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
