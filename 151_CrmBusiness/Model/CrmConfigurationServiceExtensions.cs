/*
 * Converts data-layer configuration item records into domain entities for the configuration
 * service.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.Crm.Model
{
    public static class Extensions
    {
        internal static IItemFavouritesConfigurationItem ToDomain(this IItemFavouritesConfigurationItemData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by the record's configuration id. Only the
            // three fields below are copied from the record.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IItemFavouritesConfigurationItem>(data.ItemFavouritesConfigurationId);
            domain.IsStored = data.IsStored;
            domain.PropertyName = data.PropertyName;
            domain.PropertyUri = data.PropertyUri;
            return domain;
        }
    }
}
