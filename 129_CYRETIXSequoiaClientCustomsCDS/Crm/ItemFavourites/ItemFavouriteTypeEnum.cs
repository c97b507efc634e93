/*
 * Separates import from export item favourites. Import is 0 and so is the default value.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public enum ItemFavouriteTypeEnum
    {
        Import,
        Export
    }
}
