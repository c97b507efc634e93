using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IItemFavouritesToProcessData
    {
        /// <summary>
        /// Gets or sets the CDS item favourites for processing identifier.
        /// </summary>
        /// <value>The CDS item favourites for processing identifier.</value>
        Guid CdsItemFavouritesForProcessingId { get; set; }

        /// <summary>
        /// Gets or sets the favourites meta data.
        /// </summary>
        /// <value>
        /// The favourites meta data.
        /// </value>
        string ItemFavouritesMetaData { get; set; }
    }
}
