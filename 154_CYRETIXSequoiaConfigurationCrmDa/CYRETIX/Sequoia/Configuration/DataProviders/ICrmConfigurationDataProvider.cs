using System.Collections.Generic;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads the CRM configuration: whether item favourites are in use, and the item favourites configuration items
    /// </summary>
    public interface ICrmConfigurationDataProvider
    {
        bool? AreItemFavourotesConfiguredForUse();

        IList<IItemFavouritesConfigurationItemData> GetConfigurationItemData();
    }
}
