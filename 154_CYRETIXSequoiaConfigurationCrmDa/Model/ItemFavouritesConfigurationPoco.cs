/*
 * PetaPoco mapping for the item-favourites configuration table, one instance per row. The Guid
 * primary key is not auto-incremented, so inserts must supply it. DataProvider reads all rows
 * through this class.
 */
using System;
using PetaPoco;
namespace CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco.Model
{
    [TableName("[System].[ItemFavouritesConfiguration]")]
    [PrimaryKey("ItemFavouritesConfigurationID", autoIncrement = false)]
    public class ItemFavouritesConfigurationPoco
    {
        [Column("ItemFavouritesConfigurationID")]
        public Guid ItemFavouritesConfigurationId { get; set; }

		[Column("PropertyName")]
		public string PropertyName { get; set; }

		[Column("PropertyUri")]
		public string PropertyUri { get; set; }

		[Column("IsStored")]
		public bool IsStored { get; set; }
    }
}
