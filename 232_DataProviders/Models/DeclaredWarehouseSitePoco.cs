/*
 * Links a SAD header id to a warehouse site id under its own Guid key. All three columns are
 * non-nullable, so every row stores both linked ids.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[DeclaredWarehouseSite]")]
    [PrimaryKey("DeclarationWarehouseSiteID", AutoIncrement = false)]
    public class DeclaredWarehouseSitePoco
    {
        [Column("DeclarationWarehouseSiteID")]
        public Guid DeclarationWarehouseSiteId { get; set; }

        [Column("SadHeaderID")]
        public Guid SadHeaderId { get; set; }

        [Column("WarehouseSiteID")]
        public Guid WarehouseSiteId { get; set; }
    }
}
