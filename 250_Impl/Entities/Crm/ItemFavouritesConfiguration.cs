/*
 * Holds whether item favourites are used and the list of per-property configuration items.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class ItemFavouritesConfiguration : IItemFavouritesConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public bool UseItemFavourites { get; set; }
        public IList<IItemFavouritesConfigurationItem> ConfigurationItems { get; set; }

        /// <summary>
        /// The constructor starts ConfigurationItems as an empty list, so callers can add items
        /// without a null check. The public setter can still replace it with null.
        /// </summary>
        public ItemFavouritesConfiguration()
        {
            ConfigurationItems = new List<IItemFavouritesConfigurationItem>();
        }
    }

}
