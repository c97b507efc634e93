/*
 * Maps rows of [Cds].[CdsDanPrefix] through PetaPoco to a Guid key, a code and a description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsDanPrefix]")]
    [PrimaryKey("DanPrefixID", autoIncrement = false)]
    public class DanPrefixPoco
    {
        /// <summary>
        /// Key column. Because autoIncrement is false, PetaPoco takes this value from the caller on
        /// insert, not from the database.
        /// </summary>
        [Column("DanPrefixID")]
        public Guid DanPrefixId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
