namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    /// <summary>
    /// Enum which describes the types of Favourite
    /// </summary>
    public enum FavouriteType
    {
        /// <summary>
        /// Import favourites
        /// </summary>
        ImportFavourite,
        /// <summary>
        /// Export favourites
        /// </summary>
        ExportFavourite
    }
}
