/*
 * Maps one DanPrefix row for PetaPoco: a Guid key, a value string, its description and an optional
 * time of last change.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    /// <summary>
    /// AutoIncrement = false means the database does not generate the key, so the caller sets
    /// DanPrefixId before inserting.
    /// </summary>
    [TableName("[Declaration].[DanPrefix]")]
    [PrimaryKey("DanPrefixId", AutoIncrement = false)]
    public class DanPrefixPoco
    {
        [Column("DanPrefixID")]
        public Guid DanPrefixId { get; set; }

        [Column("Value")]
        public string Value { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
