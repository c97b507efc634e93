/*
 * Maps a row of [Declaration].[ValuationMethod] with a caller-assigned Guid key. AllowedOnImport
 * and AllowedOnExport are separate non-null flags, so one method can be allowed on both, either or
 * neither.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[ValuationMethod]"), PrimaryKey("ValuationMethodId", autoIncrement = false)]
    public class ValuationMethodPoco
    {
        [Column("ValuationMethodID")]
        public Guid ValuationMethodId { get; set; }
        
        [Column("Code")]
        public string Code { get; set; }
        
        [Column("Name")]
        public string Name { get; set; }
        
        [Column("AllowedOnImport")]
        public bool AllowedOnImport { get; set; }
        
        [Column("AllowedOnExport")]
        public bool AllowedOnExport { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
