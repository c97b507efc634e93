/*
 * Maps a row of [Declaration].[TaxRate] for PetaPoco, keyed by a Guid the caller supplies, because
 * autoIncrement is false and no key is generated on insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[TaxRate]"), PrimaryKey("TaxRateId", autoIncrement = false)]
    public class TaxRatePoco
    {
        [Column("TaxRateID")]
        public Guid TaxRateId { get; set; }
        
        [Column("Code")]
        public string Code { get; set; }
        
        [Column("Description")]
        public string Description { get; set; }
        
        /// <summary>
        /// Both flags are plain bool here, unlike the nullable flags on TaxTypePoco.
        /// </summary>
        [Column("IsImport")]
        public bool IsImport { get; set; }
        
        [Column("IsExport")]
        public bool IsExport { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
