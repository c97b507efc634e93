/*
 * Maps rows of the Crm CdsItemFavouritesForProcessing table for PetaPoco: a caller-supplied Guid
 * key plus one string column of metadata.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
   [TableName("[Crm].[CdsItemFavouritesForProcessing]")]
   [PrimaryKey("CdsItemFavouritesForProcessingID", autoIncrement = false)]
   public class CdsItemFavouritesForProcessingPoco
   {
      [Column("CdsItemFavouritesForProcessingID")]
      public System.Guid CdsItemFavouritesForProcessingId { get; set; }
      [Column("ItemFavouritesMetaData")]
      public string ItemFavouritesMetaData { get; set; }
   }
}
