/*
 * Maps a row of [Declaration].[TaxType] for PetaPoco with a caller-assigned Guid key, as
 * autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[TaxType]"), PrimaryKey("TaxTypeId", autoIncrement = false)]
    public class TaxTypePoco
    {
        [Column("TaxTypeID")]
        public Guid TaxTypeId { get; set; }
        
        [Column("Code")]
        public string Code { get; set; }
        
        [Column("Description")]
        public string Description { get; set; }
        
        /// <summary>
        /// IsImport and IsExport are bool?, so a row can leave either flag unset, unlike
        /// TaxRatePoco's plain bools.
        /// </summary>
        [Column("IsImport")]
        public bool? IsImport { get; set; }
        
        [Column("IsExport")]
        public bool? IsExport { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
