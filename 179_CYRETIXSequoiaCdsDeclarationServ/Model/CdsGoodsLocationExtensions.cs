/*
 * Builds a goods-location domain entity from its data record. The entity is created under
 * GoodsLocationId and ValueInjecter copies the matching properties. The country and the optional
 * default shed are then resolved through the lookup service by their ids.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsGoodsLocationExtensions
    {
        public static ICdsGoodsLocation ToDomain(this ICdsGoodsLocationData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocation>(data.GoodsLocationId);
            // InjectFrom copies every property with the same name and type, and the lookup objects
            // are set separately below.
            entity.InjectFrom(data);

            // set the goods location country
            entity.GoodsLocationCountry = lookupService.GetSingleLookup<ICountryLookup>($"Id = '{data.GoodsLocationCountryId}'");

            // set the default shed if exists
            if (data.DefaultShedId.HasValue)
            {
                // This is skipped when there is no shed id, so DefaultShed stays as the provider
                // created it.
                entity.DefaultShed = lookupService.GetSingleLookup<IShedLookup>($"Id = '{data.DefaultShedId}'");
            }

            return entity;
        }
    }
}
