/*
 * PetaPoco mapping of [Declaration].[Removal] that exposes only the removal key and its
 * declaration id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Declaration].[Removal]")]
    [PrimaryKey("RemovalID", autoIncrement = false)]
    public class DeclarationRemovalPoco
    {
        [Column("RemovalID")]
        public Guid RemovalId { get; set; }

        /// <summary>
        /// Only these two columns are mapped, so an Update through this type writes DeclarationID
        /// alone.
        /// </summary>
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
    }
}
