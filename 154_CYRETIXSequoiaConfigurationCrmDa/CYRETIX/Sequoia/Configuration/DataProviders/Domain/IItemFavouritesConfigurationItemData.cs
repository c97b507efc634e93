/*
 * Describes one item favourites configuration entry: a property name and URI tied to a
 * configuration id, with a stored flag.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IItemFavouritesConfigurationItemData
    {
        Guid ItemFavouritesConfigurationId { get; set; }

        string PropertyName { get; set; }

        string PropertyUri { get; set; }

        bool IsStored { get; set; }
    }
}
